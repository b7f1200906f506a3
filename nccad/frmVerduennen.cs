/*
 * A fixed tool-window dialog that edits three fields of DAT.A.BahnDTyp: Art, Toleranz and
 * BogenFlag. On Load, SetzeTexte replaces the designer texts with localized ones and loads the
 * current values into the controls. OK and Cancel both call ParameterAnpassen, which writes the
 * values back only for OK and then closes the form. The combo index and Art, and the checkbox and
 * BogenFlag, are mapped in both directions, so the item order set in SetzeTexte must match the
 * mapping in ParameterAnpassen.
 */
using System;
using System.Windows.Forms;

namespace nccad
{
    public class frmVerduennen : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.TextBox tbxToleranz;
        private System.Windows.Forms.Label lblToleranz;
        private System.Windows.Forms.Label lblToleranzEinheit;
        private System.Windows.Forms.Label lblArtVerduennen;
        private System.Windows.Forms.ComboBox cbxArtVerduennen;
        private System.Windows.Forms.GroupBox gbxBogenBehandlung;
        private System.Windows.Forms.CheckBox cbxBoegenAufloesen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;

        public frmVerduennen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load runs before the form is first shown, so the user never sees the designer's German
        /// defaults.
        /// </summary>
        private void frmVerduennen_Load(object sender, System.EventArgs e)
        {
            SetzeTexte();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            ParameterAnpassen(true);
        }

        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            ParameterAnpassen(false);
        }

        /// <summary>
        /// Shared by OK and Cancel. Only OK writes to DAT.A.BahnDTyp. The finally block closes
        /// the form in every case, even after an error, so the dialog always closes.
        /// </summary>
        private void ParameterAnpassen(bool parameter_aendern)
        {
            try
            {
                // Cancel passes false, so nothing in the try block runs and only the finally block
                // closes the form.
                if (parameter_aendern)
                {
                    // Index 0 is the line sequence and is stored as Art -1. Any other index stores
                    // 0. This relies on SetzeTexte adding the items in line, then arc order.
                    if (cbxArtVerduennen.SelectedIndex == 0) DAT.A.BahnDTyp.Art = -1;
                    else DAT.A.BahnDTyp.Art = 0;
                    // The invariant culture accepts only '.' as decimal separator, matching the
                    // key filter on tbxToleranz. If this throws, Art is already written and
                    // BogenFlag keeps its old value.
                    DAT.A.BahnDTyp.Toleranz = System.Double.Parse(tbxToleranz.Text, System.Globalization.CultureInfo.InvariantCulture);
                    if (cbxBoegenAufloesen.Checked) DAT.A.BahnDTyp.BogenFlag = 1;
                    else DAT.A.BahnDTyp.BogenFlag = 0;
                }//Ende if

            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("SORRY!\n" + ex.Message);
            }

            finally
            {
                // This runs after any error message box is dismissed, so a bad tolerance closes
                // the dialog without a retry.
                this.Close();
            }

        }

        /// <summary>
        /// Key filtering is left to KOSY_UTILS; whatever text still reaches ParameterAnpassen is
        /// parsed there, and a parse failure shows the message box.
        /// </summary>
        private void tbxToleranz_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.NurZahlUndPunkt(sender, e);
        }

        private void SetzeTexte()
        {
            this.Text = Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungVerduennung);
            gbxEinstellungen.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.egNCDatenProzessplanung);

            lblArtVerduennen.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungArt);
            // Clearing drops the designer items so the localized texts sit at the indices
            // ParameterAnpassen maps.
            cbxArtVerduennen.Items.Clear();
            cbxArtVerduennen.Items.Add(Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungVerduennungLinie));
            cbxArtVerduennen.Items.Add(Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungVerduennungBogen));
            // The dialog opens on the sequence that Art currently holds.
            cbxArtVerduennen.SelectedIndex=(DAT.A.BahnDTyp.Art == -1) ? 0 : 1;

            lblToleranz.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungToleranz);
            // This text is what OK parses back if the user leaves the field unchanged.
            tbxToleranz.Text=KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.BahnDTyp.Toleranz);
            // The unit label is fixed and is not taken from the language tables.
            lblToleranzEinheit.Text="[mm]";

            gbxBogenBehandlung.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungBogen);
            cbxBoegenAufloesen.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.VerduennungBogenAufloesen);
            // Only the value 1 ticks the box. A stored value of 2, for example, shows as
            // unchecked, and OK then writes 0.
            cbxBoegenAufloesen.Checked=(DAT.A.BahnDTyp.BogenFlag == 1);

            btnOK.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.egMeldungBetrBatch2Info);
            btnAbbrechen.Text=Sprache_nccad.TexteNccad.GetText((int)Sprache_nccad.TextID_NCCAD.TeileprogAbbruch);
        }

        #region Vom Windows Form-Designer generierter Code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo items and texts set here are replaced by SetzeTexte on Load. ControlBox is
        /// false, so the title bar shows no close button, and OK and Cancel are the visible ways to
        /// leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.tbxToleranz = new System.Windows.Forms.TextBox();
            this.lblToleranz = new System.Windows.Forms.Label();
            this.lblToleranzEinheit = new System.Windows.Forms.Label();
            this.lblArtVerduennen = new System.Windows.Forms.Label();
            this.cbxArtVerduennen = new System.Windows.Forms.ComboBox();
            this.gbxBogenBehandlung = new System.Windows.Forms.GroupBox();
            this.cbxBoegenAufloesen = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxEinstellungen.SuspendLayout();
            this.gbxBogenBehandlung.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.tbxToleranz);
            this.gbxEinstellungen.Controls.Add(this.lblToleranz);
            this.gbxEinstellungen.Controls.Add(this.lblToleranzEinheit);
            this.gbxEinstellungen.Controls.Add(this.lblArtVerduennen);
            this.gbxEinstellungen.Controls.Add(this.cbxArtVerduennen);
            this.gbxEinstellungen.Location = new System.Drawing.Point(12, 12);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(296, 101);
            this.gbxEinstellungen.TabIndex = 0;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Einstellungen";
            // 
            // tbxToleranz
            // 
            this.tbxToleranz.Location = new System.Drawing.Point(127, 66);
            this.tbxToleranz.Name = "tbxToleranz";
            this.tbxToleranz.Size = new System.Drawing.Size(121, 20);
            this.tbxToleranz.TabIndex = 4;
            this.tbxToleranz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToleranz
            // 
            this.lblToleranz.Location = new System.Drawing.Point(52, 66);
            this.lblToleranz.Name = "lblToleranz";
            this.lblToleranz.Size = new System.Drawing.Size(69, 18);
            this.lblToleranz.TabIndex = 3;
            this.lblToleranz.Text = "Toleranz:";
            this.lblToleranz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblToleranzEinheit
            // 
            this.lblToleranzEinheit.Location = new System.Drawing.Point(248, 59);
            this.lblToleranzEinheit.Name = "lblToleranzEinheit";
            this.lblToleranzEinheit.Size = new System.Drawing.Size(31, 32);
            this.lblToleranzEinheit.TabIndex = 2;
            this.lblToleranzEinheit.Text = "[mm]";
            this.lblToleranzEinheit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblArtVerduennen
            // 
            this.lblArtVerduennen.Location = new System.Drawing.Point(14, 29);
            this.lblArtVerduennen.Name = "lblArtVerduennen";
            this.lblArtVerduennen.Size = new System.Drawing.Size(107, 18);
            this.lblArtVerduennen.TabIndex = 1;
            this.lblArtVerduennen.Text = "Art des Verdünnens:";
            this.lblArtVerduennen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxArtVerduennen
            // 
            this.cbxArtVerduennen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArtVerduennen.FormattingEnabled = true;
            this.cbxArtVerduennen.Items.AddRange(new object[] {
            "Linienfolge",
            "Bogenfolge"});
            this.cbxArtVerduennen.Location = new System.Drawing.Point(127, 29);
            this.cbxArtVerduennen.Name = "cbxArtVerduennen";
            this.cbxArtVerduennen.Size = new System.Drawing.Size(152, 21);
            this.cbxArtVerduennen.TabIndex = 0;
            // 
            // gbxBogenBehandlung
            // 
            this.gbxBogenBehandlung.Controls.Add(this.cbxBoegenAufloesen);
            this.gbxBogenBehandlung.Location = new System.Drawing.Point(12, 113);
            this.gbxBogenBehandlung.Name = "gbxBogenBehandlung";
            this.gbxBogenBehandlung.Size = new System.Drawing.Size(296, 62);
            this.gbxBogenBehandlung.TabIndex = 1;
            this.gbxBogenBehandlung.TabStop = false;
            this.gbxBogenBehandlung.Text = "Bogen-Behandlung";
            // 
            // cbxBoegenAufloesen
            // 
            this.cbxBoegenAufloesen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxBoegenAufloesen.Location = new System.Drawing.Point(32, 19);
            this.cbxBoegenAufloesen.Name = "cbxBoegenAufloesen";
            this.cbxBoegenAufloesen.Size = new System.Drawing.Size(111, 24);
            this.cbxBoegenAufloesen.TabIndex = 0;
            this.cbxBoegenAufloesen.Text = "Bögen auflösen:";
            this.cbxBoegenAufloesen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxBoegenAufloesen.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 181);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 49);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(185, 181);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(121, 49);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // frmVerduennen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 241);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxBogenBehandlung);
            this.Controls.Add(this.gbxEinstellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmVerduennen";
            this.Text = "Verdünnen";
            this.Load += new System.EventHandler(this.frmVerduennen_Load);
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            this.gbxBogenBehandlung.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
