/*
 * Lets the user edit the raw turning workpiece: outer diameter, inner diameter, length, outside
 * clamping and material. On Load it copies the entry A.Werkstueckabmessungen[A.FileNr] into the
 * controls, showing 40 and 80 when the stored diameter or length is zero. OK checks that outer
 * diameter and length are nonzero, builds a new record with a material colour taken from the combo
 * index, and writes it to the current file slot and to one of two default slots. The constructor
 * flag decides which default slot is used, which title is shown and whether the inner diameter and
 * clamping controls are hidden.
 */
using DAT;
using KOSY_UTILS;
using Sprache_nccad;
using STRUDAT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
    public class frmWerkstueckLathe : Form
    {
        private System.Windows.Forms.Panel pnlDrehteil;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labLatheDi;
        private System.Windows.Forms.Label labLatheDa;
        private System.Windows.Forms.TextBox txtLatheWerkstueckDi;
        private System.Windows.Forms.TextBox txtLatheWerkstueckDa;
        private System.Windows.Forms.TextBox txtLatheWerkstueckLength;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnZurueck;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cboLatheAussenspannung;
        private System.Windows.Forms.PictureBox picBackground;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.ComboBox cboWerkstoffauswahl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once in the constructor and read by SetzeTexte, the Load handler and btnOK_Click.
        /// </summary>
        bool myDrehenUndFraesen = false;
        /// <summary>
        /// Parses every text box, both for the zero checks and for the stored values.
        /// </summary>
        KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();
        public frmWerkstueckLathe(bool DrehenUndFraesen)
        {
            myDrehenUndFraesen = DrehenUndFraesen;
            InitializeComponent();
        }


        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Starts from the type's default value, so any field not assigned below is reset
            // rather than kept from the stored entry.
            var werkstueckabmessungen = default(Strukturen.WERKSTUECKABMESSUNGEN);
            // Only outer diameter and length are checked; an inner diameter of 0 is accepted.
            if (myStrUtls.StringToDouble(txtLatheWerkstueckDa.Text) == 0 || myStrUtls.StringToDouble(txtLatheWerkstueckLength.Text) == 0)
            {
                MessageBox.Show(TexteNccad.GetText("WH472"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Outer diameter is tested first, so when both values are zero the focus goes to
                // the outer diameter box.
                if (myStrUtls.StringToDouble(txtLatheWerkstueckDa.Text) == 0)
                {
                    txtLatheWerkstueckDa.Focus();
                }
                else if (myStrUtls.StringToDouble(txtLatheWerkstueckLength.Text) == 0)
                {
                    txtLatheWerkstueckLength.Focus();
                }
            }
            else
            {
                // The dialog result is set before the fields are filled, but the handler still
                // runs to the end, so the assignments and the store below all happen.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                werkstueckabmessungen.Da = myStrUtls.StringToDouble(txtLatheWerkstueckDa.Text);
                werkstueckabmessungen.Di = myStrUtls.StringToDouble(txtLatheWerkstueckDi.Text);
                werkstueckabmessungen.Length = myStrUtls.StringToDouble(txtLatheWerkstueckLength.Text);
                // Z_max and clamping length are fixed values that the user cannot edit, and they
                // overwrite whatever the stored entry held.
                werkstueckabmessungen.Z_max = 0;
                werkstueckabmessungen.Einspannlaenge = 20;
             
                if (cboLatheAussenspannung.Checked)
                {
                    werkstueckabmessungen.Aussenspannung = true;
                }
                else
                {
                    werkstueckabmessungen.Aussenspannung = false;
                }

                // The material number is simply the combo index, which Load uses later to restore
                // the selection.
                werkstueckabmessungen.Werkstoff.Werkstoffnummer = cboWerkstoffauswahl.SelectedIndex;
                // Indices 0 to 6 map to fixed RGBA values with alpha 1; for example, index 2 gives
                // (0.45, 0, 0, 1). If nothing is selected (index -1), no branch matches and the
                // colour stays all zero from the default record.
                if (cboWerkstoffauswahl.SelectedIndex == 0)
                {
                    werkstueckabmessungen.Werkstoff.Farbe_R = 0.0f;
                    werkstueckabmessungen.Werkstoff.Farbe_G = 0.0f;
                    werkstueckabmessungen.Werkstoff.Farbe_B = 0.4f;
                    werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
                }							 
                else if (cboWerkstoffauswahl.SelectedIndex == 1)
                {					 
                    werkstueckabmessungen.Werkstoff.Farbe_R = 0.35f;
                    werkstueckabmessungen.Werkstoff.Farbe_G = 0.35f;
                    werkstueckabmessungen.Werkstoff.Farbe_B = 0.48f;
                    werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
                }							 
                else if (cboWerkstoffauswahl.SelectedIndex == 2)
                {					 
                    werkstueckabmessungen.Werkstoff.Farbe_R = 0.45f;
                    werkstueckabmessungen.Werkstoff.Farbe_G = 0.0f;
                    werkstueckabmessungen.Werkstoff.Farbe_B = 0.0f;
                    werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
                }							 
				else if (cboWerkstoffauswahl.SelectedIndex == 3)
				{					 
					werkstueckabmessungen.Werkstoff.Farbe_R = 0.45f;
					werkstueckabmessungen.Werkstoff.Farbe_G = 0.45f;
					werkstueckabmessungen.Werkstoff.Farbe_B = 0.65f;
					werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
				}
				else if (cboWerkstoffauswahl.SelectedIndex == 4)
				{					 
					werkstueckabmessungen.Werkstoff.Farbe_R = 0.35f;
					werkstueckabmessungen.Werkstoff.Farbe_G = 0.35f;
					werkstueckabmessungen.Werkstoff.Farbe_B = 0.55f;
					werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
				}
				else if (cboWerkstoffauswahl.SelectedIndex == 5)
				{					 
					werkstueckabmessungen.Werkstoff.Farbe_R = 0.75f;
					werkstueckabmessungen.Werkstoff.Farbe_G = 0.75f;
					werkstueckabmessungen.Werkstoff.Farbe_B = 0.15f;
					werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
				}
				else if (cboWerkstoffauswahl.SelectedIndex == 6)
				{					 
					werkstueckabmessungen.Werkstoff.Farbe_R = 0.55f;
					werkstueckabmessungen.Werkstoff.Farbe_G = 0.55f;
					werkstueckabmessungen.Werkstoff.Farbe_B = 0.1f;
					werkstueckabmessungen.Werkstoff.Farbe_A = 1.0f;
				}
				else if (cboWerkstoffauswahl.SelectedIndex == 7)
				{					 
					// Indices 7 and 8 take their colour from shared arrays instead, reading
					// elements 0 to 3 as R, G, B and A.
					werkstueckabmessungen.Werkstoff.Farbe_R = A.OPGL_ColorWerkstueckIndiv1[0];
					werkstueckabmessungen.Werkstoff.Farbe_G = A.OPGL_ColorWerkstueckIndiv1[1];
					werkstueckabmessungen.Werkstoff.Farbe_B = A.OPGL_ColorWerkstueckIndiv1[2];
					werkstueckabmessungen.Werkstoff.Farbe_A = A.OPGL_ColorWerkstueckIndiv1[3];
				}
				else if (cboWerkstoffauswahl.SelectedIndex == 8)
				{					 
					werkstueckabmessungen.Werkstoff.Farbe_R = A.OPGL_ColorWerkstueckIndiv2[0];
					werkstueckabmessungen.Werkstoff.Farbe_G = A.OPGL_ColorWerkstueckIndiv2[1];
					werkstueckabmessungen.Werkstoff.Farbe_B = A.OPGL_ColorWerkstueckIndiv2[2];
					werkstueckabmessungen.Werkstoff.Farbe_A = A.OPGL_ColorWerkstueckIndiv2[3];
				}



				// The current file's entry is always updated, and the constructor flag picks which
				// default slot also gets the same record.
				A.Werkstueckabmessungen[A.FileNr] = werkstueckabmessungen;
				if (myDrehenUndFraesen)
                {
                    A.WerksAbmesDrehenFraesen_Vorgabe = werkstueckabmessungen;
                }
                else
                {
                    A.Werkstueckabmessungen_Vorgabe = werkstueckabmessungen;
                }
                this.Close();
            }
        }

        /// <summary>
        /// Cancel stores nothing; the designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void btnZurueck_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frmWerkstueckLathe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape goes through the same path as the cancel button, so nothing is written.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                btnZurueck_Click(sender, e);
        }

        /// <summary>
        /// Fills in the localized texts, with the title chosen by the mode flag.
        /// </summary>
        private void SetzeTexte()
        {
            if (myDrehenUndFraesen)
            {
                this.Text = TexteNccad.GetText(11561);
            }
            else
            {
                this.Text = TexteNccad.GetText(8965);
            }
            // Clearing first removes the designer's seven placeholder items. Without it, the nine
            // localized entries would be appended and the indices would no longer match the colour
            // branches in btnOK_Click.
            cboWerkstoffauswahl.Items.Clear();
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText(8957));
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("WH172"));
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("WH174"));
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("WH176"));
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("WH177"));
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("WH178"));
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("WH179"));
            // Entries 7 and 8 match the two colour branches that read A.OPGL_ColorWerkstueckIndiv1
            // and A.OPGL_ColorWerkstueckIndiv2.
            cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("10350"));
			cboWerkstoffauswahl.Items.Add(TexteNccad.GetText("10351"));
			btnZurueck.Text = TexteNccad.GetText(4016);
            cboLatheAussenspannung.Text = TexteNccad.GetText(8954);
            // The three unit labels share one text.
            label7.Text = TexteNccad.GetText(4328);
            label8.Text = TexteNccad.GetText(4328);
            label9.Text = TexteNccad.GetText(4328);
            labLatheDa.Text = TexteNccad.GetText(4123);			
            label12.Text = TexteNccad.GetText(3369);
            label13.Text = TexteNccad.GetText(8955);
            labLatheDi.Text = TexteNccad.GetText(4715);
            btnOK.Text = TexteNccad.GetText(3834);
        }

        private void frmWerkstueckLathe_Load(object sender, System.EventArgs e)
        {
            // Must run before SelectedIndex is set at the end of this method, because it builds
            // the item list that the index refers to.
            SetzeTexte();

            Strukturen.WERKSTUECKABMESSUNGEN werkstueckabmessungen = default(Strukturen.WERKSTUECKABMESSUNGEN);

            if (myDrehenUndFraesen)
            {
                // The hidden inner-diameter box is still parsed by btnOK_Click, so its loaded
                // value is saved back unchanged.
                labLatheDi.Visible = false;
                txtLatheWerkstueckDi.Visible = false;
                label7.Visible = false;
                cboLatheAussenspannung.Visible = false;
            }

            // Copies the struct, so the zero replacements below affect only what is shown, not the
            // stored entry, until OK is pressed.
            werkstueckabmessungen = A.Werkstueckabmessungen[A.FileNr];

            if (werkstueckabmessungen.Da == 0) { werkstueckabmessungen.Da = 40; }
            if (werkstueckabmessungen.Length == 0) { werkstueckabmessungen.Length = 80; }

            // Invariant culture with F3 always uses a dot separator and three decimals; for
            // example, 40 is shown as "40.000".
            txtLatheWerkstueckDa.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", werkstueckabmessungen.Da);
            txtLatheWerkstueckDi.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", werkstueckabmessungen.Di);
            txtLatheWerkstueckLength.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", werkstueckabmessungen.Length);

            if (werkstueckabmessungen.Aussenspannung)
                cboLatheAussenspannung.Checked = true;
            else
                cboLatheAussenspannung.Checked = false;

            // Restores the material selection; a stored number outside -1 to 8 would make this
            // assignment throw.
            cboWerkstoffauswahl.SelectedIndex = werkstueckabmessungen.Werkstoff.Werkstoffnummer;
        }

        private void btnOK_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter while the OK button has focus runs the same validation and store as a click.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                btnOK_Click(sender, e);
        }

        private void txtLatheWerkstueckLength_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // All three size boxes send their key input through the same
            // KeyboardUtils.ZahleingabePositiv handler.
            KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e);
        }

        private void txtLatheWerkstueckDa_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e);
        }

        private void txtLatheWerkstueckDi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.ZahleingabePositiv(e);
        }

        /// <summary>
        /// Releases the designer container's components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and initial texts; SetzeTexte replaces the captions and the combo
        /// items when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWerkstueckLathe));
            this.pnlDrehteil = new System.Windows.Forms.Panel();
            this.pic = new System.Windows.Forms.PictureBox();
            this.cboLatheAussenspannung = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labLatheDa = new System.Windows.Forms.Label();
            this.txtLatheWerkstueckDi = new System.Windows.Forms.TextBox();
            this.txtLatheWerkstueckDa = new System.Windows.Forms.TextBox();
            this.txtLatheWerkstueckLength = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labLatheDi = new System.Windows.Forms.Label();
            this.btnZurueck = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.cboWerkstoffauswahl = new System.Windows.Forms.ComboBox();
            this.pnlDrehteil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDrehteil
            // 
            this.pnlDrehteil.Controls.Add(this.pic);
            this.pnlDrehteil.Controls.Add(this.cboLatheAussenspannung);
            this.pnlDrehteil.Controls.Add(this.label7);
            this.pnlDrehteil.Controls.Add(this.label8);
            this.pnlDrehteil.Controls.Add(this.label9);
            this.pnlDrehteil.Controls.Add(this.labLatheDa);
            this.pnlDrehteil.Controls.Add(this.txtLatheWerkstueckDi);
            this.pnlDrehteil.Controls.Add(this.txtLatheWerkstueckDa);
            this.pnlDrehteil.Controls.Add(this.txtLatheWerkstueckLength);
            this.pnlDrehteil.Controls.Add(this.label12);
            this.pnlDrehteil.Controls.Add(this.label13);
            this.pnlDrehteil.Controls.Add(this.labLatheDi);
            this.pnlDrehteil.Location = new System.Drawing.Point(12, 12);
            this.pnlDrehteil.Name = "pnlDrehteil";
            this.pnlDrehteil.Size = new System.Drawing.Size(470, 141);
            this.pnlDrehteil.TabIndex = 0;
            // 
            // pic
            // 
            this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
            this.pic.Location = new System.Drawing.Point(243, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(226, 141);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic.TabIndex = 40;
            this.pic.TabStop = false;
            // 
            // cboLatheAussenspannung
            // 
            this.cboLatheAussenspannung.AutoSize = true;
            this.cboLatheAussenspannung.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cboLatheAussenspannung.Location = new System.Drawing.Point(5, 112);
            this.cboLatheAussenspannung.Name = "cboLatheAussenspannung";
            this.cboLatheAussenspannung.Size = new System.Drawing.Size(169, 17);
            this.cboLatheAussenspannung.TabIndex = 3;
            this.cboLatheAussenspannung.Text = "Drehteil außen spannen          ";
            this.cboLatheAussenspannung.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(206, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "[mm]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(206, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "[mm]";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(206, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "[mm]";
            // 
            // labLatheDa
            // 
            this.labLatheDa.AutoSize = true;
            this.labLatheDa.Location = new System.Drawing.Point(6, 63);
            this.labLatheDa.Name = "labLatheDa";
            this.labLatheDa.Size = new System.Drawing.Size(132, 13);
            this.labLatheDa.TabIndex = 15;
            this.labLatheDa.Text = "Aussendurchmesser (AD) :";
            // 
            // txtLatheWerkstueckDi
            // 
            this.txtLatheWerkstueckDi.Location = new System.Drawing.Point(142, 86);
            this.txtLatheWerkstueckDi.Name = "txtLatheWerkstueckDi";
            this.txtLatheWerkstueckDi.Size = new System.Drawing.Size(61, 20);
            this.txtLatheWerkstueckDi.TabIndex = 2;
            this.txtLatheWerkstueckDi.Text = "0.000";
            this.txtLatheWerkstueckDi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLatheWerkstueckDi_KeyDown);
            // 
            // txtLatheWerkstueckDa
            // 
            this.txtLatheWerkstueckDa.Location = new System.Drawing.Point(142, 60);
            this.txtLatheWerkstueckDa.Name = "txtLatheWerkstueckDa";
            this.txtLatheWerkstueckDa.Size = new System.Drawing.Size(61, 20);
            this.txtLatheWerkstueckDa.TabIndex = 1;
            this.txtLatheWerkstueckDa.Text = "40.000";
            this.txtLatheWerkstueckDa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLatheWerkstueckDa_KeyDown);
            // 
            // txtLatheWerkstueckLength
            // 
            this.txtLatheWerkstueckLength.Location = new System.Drawing.Point(142, 34);
            this.txtLatheWerkstueckLength.Name = "txtLatheWerkstueckLength";
            this.txtLatheWerkstueckLength.Size = new System.Drawing.Size(61, 20);
            this.txtLatheWerkstueckLength.TabIndex = 0;
            this.txtLatheWerkstueckLength.Text = "80.000";
            this.txtLatheWerkstueckLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLatheWerkstueckLength_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Länge:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(4, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(149, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "Werkstückabmessungen:";
            // 
            // labLatheDi
            // 
            this.labLatheDi.AutoSize = true;
            this.labLatheDi.Location = new System.Drawing.Point(6, 89);
            this.labLatheDi.Name = "labLatheDi";
            this.labLatheDi.Size = new System.Drawing.Size(120, 13);
            this.labLatheDi.TabIndex = 16;
            this.labLatheDi.Text = "Innendurchmesser (ID) :";
            // 
            // btnZurueck
            // 
            this.btnZurueck.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZurueck.Location = new System.Drawing.Point(406, 196);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new System.Drawing.Size(75, 23);
            this.btnZurueck.TabIndex = 2;
            this.btnZurueck.Text = "Zurück";
            this.btnZurueck.UseVisualStyleBackColor = true;
            this.btnZurueck.Click += new System.EventHandler(this.btnZurueck_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnOK_KeyDown);
            // 
            // picBackground
            // 
            this.picBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackground.Location = new System.Drawing.Point(0, 0);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(494, 231);
            this.picBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBackground.TabIndex = 43;
            this.picBackground.TabStop = false;
            // 
            // cboWerkstoffauswahl
            // 
            this.cboWerkstoffauswahl.FormattingEnabled = true;
            this.cboWerkstoffauswahl.Items.AddRange(new object[] {
            "Bitte wählen Sie einen Werkstoff:",
            "1. Werkstoff Aluminium",
            "2. Werkstoff PVC",
            "3. Werkstoff Acrylglas (Plexiglas)",
            "4. Werkstoff Polycarbonat",
            "5. Werkstoff Weichholz (Birke, Kiefer, usw.)",
            "6. Werkstoff Hartholz (Eiche, Buche, usw.)"});
            this.cboWerkstoffauswahl.Location = new System.Drawing.Point(12, 159);
            this.cboWerkstoffauswahl.Name = "cboWerkstoffauswahl";
            this.cboWerkstoffauswahl.Size = new System.Drawing.Size(469, 21);
            this.cboWerkstoffauswahl.TabIndex = 1;
            // 
            // frmWerkstueckLathe
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(494, 231);
            this.ControlBox = false;
            this.Controls.Add(this.cboWerkstoffauswahl);
            this.Controls.Add(this.btnZurueck);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlDrehteil);
            this.Controls.Add(this.picBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmWerkstueckLathe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Werkstueck Drehen";
            this.Load += new System.EventHandler(this.frmWerkstueckLathe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmWerkstueckLathe_KeyDown);
            this.pnlDrehteil.ResumeLayout(false);
            this.pnlDrehteil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
