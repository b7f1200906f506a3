/*
 * Edits the milling workpiece's dimensions, zero-point position and material for the current file
 * entry DAT.A.Werkstueckabmessungen[DAT.A.FileNr]. On load the stored min/max corners are shown as
 * a position (the min value) and a length (max minus min), both formatted with three decimals. On
 * OK the lengths are checked, the corners are rebuilt as max = min + length, and the material
 * index and RGBA colour are written back. The accepted entry then becomes the default, and the
 * file is flagged for saving. The constructor flag decides whether the multi-side option is shown
 * and saved, while Escape and the Zurück button close the form without writing anything.
 */
using System.Windows.Forms;
using System;

namespace nccad
{
    ///<summary>
    ///Eingabe der Werkstückabmessungen für das Fräsen
    ///</summary>
    public partial class frmWerkstueckMill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared text-to-number helper. Every field value is converted through it, and a result of
        /// 0 counts as a missing length.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        /// <summary>
        /// Set only by the constructor. Load reads it to show or hide the multi-side group and
        /// choose the form height, and OK reads it to decide whether AutomMehrseitenbetrieb is
        /// written.
        /// </summary>
        bool myNEbene = false;
        public frmWerkstueckMill(bool NEbene)
        {
            myNEbene = NEbene;
            InitializeComponent();
        }
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Each length is parsed again for each check, and any zero length blocks acceptance.
            // Focus goes to the first zero field in X, Y, Z order, so X=140, Y=0, Z=0 focuses Y.
            if (myStrUtls.StringToDouble(txtMillWerkstueckX.Text) == 0 || myStrUtls.StringToDouble(txtMillWerkstueckY.Text) == 0 || myStrUtls.StringToDouble(txtMillWerkstueckZ.Text) == 0)
            {
                System.Windows.Forms.MessageBox.Show(Sprache_nccad.TexteNccad.GetText("WH472"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                if (myStrUtls.StringToDouble(txtMillWerkstueckX.Text) == 0)
                {
                    txtMillWerkstueckX.Focus();
                }
                else if (myStrUtls.StringToDouble(txtMillWerkstueckY.Text) == 0)
                {
                    txtMillWerkstueckY.Focus();
                }
                else
                {
                    txtMillWerkstueckZ.Focus();
                }
            }
            else
            {
                // Marks the dialog as accepted, so a caller using ShowDialog receives OK once
                // Close runs at the end of this branch.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                // The position fields become the min corner and the lengths are added on top. For
                // example, PosX 20 and length 140 give X_min 20 and X_max 160, and Load reverses
                // this to show 20.000 and 140.000.
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min = myStrUtls.StringToDouble(txtWerkstueckPosX.Text);
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min = myStrUtls.StringToDouble(txtWerkstueckPosY.Text);
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min = myStrUtls.StringToDouble(txtWerkstueckPosZ.Text);
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max = myStrUtls.StringToDouble(txtMillWerkstueckX.Text) + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min;
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max = myStrUtls.StringToDouble(txtMillWerkstueckY.Text) + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min;
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max = myStrUtls.StringToDouble(txtMillWerkstueckZ.Text) + DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min;
                // The combo index itself is stored as the material number. The item order built in
                // SetzeTexte must therefore match the colour branches below and the index Load
                // restores.
                DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Werkstoffnummer = cboWerkstoffauswahl.SelectedIndex;
                // Indices 0 to 8 get fixed colour components between 0 and 1 with full opacity.
                // Indices 9 and 10 take their colour from the two individual colour arrays, and
                // any other index, such as -1 when nothing is selected, leaves the previous colour
                // unchanged.
                if (cboWerkstoffauswahl.SelectedIndex == 0)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.3f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.3f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.7f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 1)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.65f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.65f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.78f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 2)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.6f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.6f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.6f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 3)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.75f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.30f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.30f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 4)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.35f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.35f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.35f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 5)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.75f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.75f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.95f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 6)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.65f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.65f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.85f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 7)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.35f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.35f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.35f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 8)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = 0.85f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = 0.85f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = 0.45f;
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = 1;
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 9)
                {
                    // Elements 0 to 3 are copied as R, G, B and A, so the array needs at least
                    // four entries.
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = DAT.A.OPGL_ColorWerkstueckIndiv1[0];
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = DAT.A.OPGL_ColorWerkstueckIndiv1[1];
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = DAT.A.OPGL_ColorWerkstueckIndiv1[2];
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = DAT.A.OPGL_ColorWerkstueckIndiv1[3];
                }
                else if (cboWerkstoffauswahl.SelectedIndex == 10)
                {
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_R = DAT.A.OPGL_ColorWerkstueckIndiv2[0];
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_G = DAT.A.OPGL_ColorWerkstueckIndiv2[1];
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_B = DAT.A.OPGL_ColorWerkstueckIndiv2[2];
                    DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Farbe_A = DAT.A.OPGL_ColorWerkstueckIndiv2[3];
                }
                // Runs only after every coordinate and colour field is set, so the default
                // receives the completed entry.
                DAT.A.Werkstueckabmessungen_Vorgabe = DAT.A.Werkstueckabmessungen[DAT.A.FileNr];
                // The checkbox is only saved when its group was made visible in Load.
                if (myNEbene == true)
                {
                    DAT.A.File_Data[DAT.A.FileNr].AutomMehrseitenbetrieb = chkMehrseitenbetrieb.Checked;
                }
                // Marks the current file's data as changed.
                DAT.A.File_Data[DAT.A.FileNr].Saveflag = true;
                Close();
            }
        }
        /// <summary>
        /// Leaves DAT.A untouched. The designer also gives this button DialogResult Cancel.
        /// </summary>
        private void btnZurueck_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even while a text box has
        /// focus, and it takes the same path as the Zurück button.
        /// </summary>
        private void frmWerkstueckMill_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                btnZurueck_Click(sender, e);
        }
        private void frmWerkstueckMill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the designer's nine material items with eleven localized ones, the last two
        /// standing for the individual colours at indices 9 and 10. Because Items.Clear drops any
        /// selection, this must run before Load sets SelectedIndex. Several labels share one text
        /// key, for example every unit label uses 4328.
        /// </summary>
        void SetzeTexte()
        {
            cboWerkstoffauswahl.Items.Clear();
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText(8957));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH172"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH173"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH174"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH175"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH176"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH177"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH178"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText("WH179"));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText(10350));
            cboWerkstoffauswahl.Items.Add(Sprache_nccad.TexteNccad.GetText(10351));
            label6.Text = Sprache_nccad.TexteNccad.GetText(8958);
            btnZurueck.Text = Sprache_nccad.TexteNccad.GetText(4016);
            labFraesenAbmessungenZ.Text = Sprache_nccad.TexteNccad.GetText(8959);
            labFraesenAbmessungenY.Text = Sprache_nccad.TexteNccad.GetText(8960);
            labFraesenAbmessungenX.Text = Sprache_nccad.TexteNccad.GetText(8961);
            label5.Text = Sprache_nccad.TexteNccad.GetText(8962);
            label4.Text = Sprache_nccad.TexteNccad.GetText(8963);
            label8.Text = Sprache_nccad.TexteNccad.GetText(8963);
            label7.Text = Sprache_nccad.TexteNccad.GetText(8964);
            label1.Text = Sprache_nccad.TexteNccad.GetText(4328);
            label2.Text = Sprache_nccad.TexteNccad.GetText(4328);
            label3.Text = Sprache_nccad.TexteNccad.GetText(4328);
            labMillUnit1.Text = Sprache_nccad.TexteNccad.GetText(4328);
            labMillUnit2.Text = Sprache_nccad.TexteNccad.GetText(4328);
            labMillUnit3.Text = Sprache_nccad.TexteNccad.GetText(4328);
            // Mode 15 gets a fixed title, and every other mode uses the localized title.
            if (DAT.A.File_Data[DAT.A.FileNr].Betriebsmode == 15)
            {
                this.Text = "Werkstückabmessungen";
            }
            else
            {
                this.Text = Sprache_nccad.TexteNccad.GetText("WH171");
            }
            gbxAbmessungen.Text = Sprache_nccad.TexteNccad.GetText(8955);
            label9.Text = Sprache_nccad.TexteNccad.GetText(10126);  
            label10.Text = Sprache_nccad.TexteNccad.GetText(10190);
            gbxPosWerkstNullpunkt.Text = Sprache_nccad.TexteNccad.GetText(10191);
            btnFarbWahl.Text = Sprache_nccad.TexteNccad.GetText(10581);
        }

        /// <summary>
        /// The form height follows the constructor flag: 424 when the multi-side group is shown and
        /// 372 when it is hidden.
        /// </summary>
        private void frmWerkstueckMill_Load(object sender, System.EventArgs e)
        {
            if (myNEbene == true)
            {
                gbxMehrseitenbetrieb.Visible = true;
                Height = 424;
            }
            else
            {
                gbxMehrseitenbetrieb.Visible = false;
                Height = 372;
            }
            // Must come before the fields are filled, because rebuilding the combo items would
            // discard the selection set at the end of this method.
            SetzeTexte();
            // F3 with the invariant culture always uses a dot as the decimal separator, so 20
            // becomes "20.000", the same format as the designer defaults.
            txtWerkstueckPosX.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min);
            txtWerkstueckPosY.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min);
            txtWerkstueckPosZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min);
            // The length shown is max minus min. For example, X_min 20 and X_max 160 display
            // 140.000, and OK adds the position back when saving.
            txtMillWerkstueckX.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].X_min);
            txtMillWerkstueckY.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Y_min);
            txtMillWerkstueckZ.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_max - DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Z_min);
            // The stored material number must be between -1 and 10, because the eleven items from
            // SetzeTexte are the only valid indices and ComboBox throws
            // ArgumentOutOfRangeException otherwise.
            cboWerkstoffauswahl.SelectedIndex = DAT.A.Werkstueckabmessungen[DAT.A.FileNr].Werkstoff.Werkstoffnummer;
        }

        /// <summary>
        /// Return on the OK button runs the same validation and save as a click.
        /// </summary>
        private void btnOK_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                btnOK_Click(sender, e);
        }

        /// <summary>
        /// The three length boxes share one positive-number key filter, applied to every key press
        /// before the character is accepted.
        /// </summary>
        private void txtMillWerkstueckX_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e);
        }

        private void txtMillWerkstueckY_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e);
        }

        private void txtMillWerkstueckZ_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e);
        }

        /// <summary>
        /// The position handlers use a different filter, IgnoriereAusserZahl, with false as its
        /// second argument.
        /// </summary>
        private void txtWerkstueckPosX_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }
        private void txtWerkstueckPosY_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }
        private void txtWerkstueckPosZ_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        /// <summary>
        /// Opens the colour dialog modally and on top. Its result is not read here, and the
        /// individual colours for indices 9 and 10 are only read from DAT.A when OK is pressed.
        /// </summary>
        private void btnFarbWahl_Click(object sender, EventArgs e)
        {
            frmFarben FormFarben = new frmFarben();
            FormFarben.TopMost = true;
            FormFarben.ShowDialog();
        }
    }

}
