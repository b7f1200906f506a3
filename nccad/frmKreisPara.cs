/*
 * Edits the angle and count of a circular arrangement, both stored on DAT.A. Load copies the two
 * values into the boxes and sets the count's upper limit from the angle. Leaving either box clamps
 * its value, and leaving the angle box also recomputes that limit and the count label. Only the OK
 * click writes the box texts back to DAT.A.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Sprache_nccad;
using KOSY_UTILS;

namespace nccad
{
	public class frmKreisPara: System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbxEinstellungen;
        private System.Windows.Forms.Label lblWinkel;
		private System.Windows.Forms.Label lblAnzahl;
		private System.Windows.Forms.TextBox txtAnzahl;
        private System.Windows.Forms.TextBox txtWinkel;
        public System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.Button btnAbbrechen;
        public int WinkelMaxValue = 360;
        public int WinkelMinValue = 1;
        /// <summary>
        /// Load and txtWinkel_Leave overwrite this with ten times the angle, so the designer value
        /// 3600 rarely holds.
        /// </summary>
        public int AnzahlMaxValue = 3600;
        public int AnzahlMinValue = 1;
	private System.Windows.Forms.Label lblUnit;
        /// <summary>
        /// Parses every box text for the handlers below.
        /// </summary>
        private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();

		public frmKreisPara()
		{
			InitializeComponent();
        }

        private void frmKreisPara_Load(object sender, EventArgs e)
		{
			this.Text = Sprache_nccad.TexteNccad.GetText(1164);
			gbxEinstellungen.Text = Sprache_nccad.TexteNccad.GetText(4321);
			btnOK.Text = Sprache_nccad.TexteNccad.GetText(3834);
			btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318);
			lblWinkel.Text = Sprache_nccad.TexteNccad.GetText(3435);
			lblAnzahl.Text = Sprache_nccad.TexteNccad.GetText(3436);
            lblUnit.Text = Sprache_nccad.TexteNccad.GetText(4331);
			txtWinkel.Text = DAT.A.KreisFoermigWinkel.ToString(CultureInfo.InvariantCulture);
			txtAnzahl.Text = DAT.A.KreisFoermigAnzahl.ToString(CultureInfo.InvariantCulture);
            // The cast applies before the multiply, so 36.5 degrees gives 36 * 10 = 360 here,
            // while txtWinkel_Leave computes 365 for the same angle.
            AnzahlMaxValue = (int)DAT.A.KreisFoermigWinkel * 10;
			if (DAT.A.KreisFoermigAnzahl > AnzahlMaxValue) {
				txtAnzahl.Text = AnzahlMaxValue.ToString(CultureInfo.InvariantCulture);
			}
			// A limit of 1 locks the count box and puts a fixed 2 in it; otherwise the label shows
			// the current limit.
			if (AnzahlMaxValue == AnzahlMinValue) {
				lblAnzahl.Text = Sprache_nccad.TexteNccad.GetText(3437);
				lblAnzahl.Enabled = false;
				txtAnzahl.Enabled = false;
				txtAnzahl.Text = "2";
			} else {
				lblAnzahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3438, string.Format(CultureInfo.InvariantCulture, "{0:F0}", AnzahlMaxValue));
				lblAnzahl.Enabled = true;
				txtAnzahl.Enabled = true;
			}

        }

        private void btnOK_Click(object sender, EventArgs e)
		{
			// Both values are stored as parsed, with no range check here; the limits are enforced
			// only by the Leave handlers.
			DAT.A.KreisFoermigWinkel = myStrUtls.StringToDouble(txtWinkel.Text);
            DAT.A.KreisFoermigAnzahl = myStrUtls.StringToInt32(txtAnzahl.Text);
			Close();
		}

		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			// Closes without touching DAT.A, so the stored values stay as they were.
			Close();
		}

		private void txtAnzahl_Leave(object sender, System.EventArgs e)
		{

            // Parses as a double, so a fractional entry such as 2.5 is compared as is and is kept
            // if it lies within the limits.
            if (myStrUtls.StringToDouble(txtAnzahl.Text) > AnzahlMaxValue)
            {
                txtAnzahl.Text = AnzahlMaxValue.ToString(CultureInfo.InvariantCulture);
            }
            else if (myStrUtls.StringToDouble(txtAnzahl.Text) < AnzahlMinValue)
            {
                txtAnzahl.Text = AnzahlMinValue.ToString(CultureInfo.InvariantCulture);
            }

		}

		private void txtWinkel_Leave(object sender, System.EventArgs e)
		{

            double aWinkel = 0;
            int aAnzahl = 0;

            aWinkel = myStrUtls.StringToDouble(txtWinkel.Text);
            // Both values are read before the angle is clamped, so the new count limit and the
            // count check use the angle as typed.
            aAnzahl = myStrUtls.StringToInt32(txtAnzahl.Text);
		
			if (aWinkel  > WinkelMaxValue) {
				txtWinkel.Text = WinkelMaxValue.ToString(CultureInfo.InvariantCulture);
			} else if (aWinkel  < WinkelMinValue) {
				txtWinkel.Text = WinkelMinValue.ToString(CultureInfo.InvariantCulture);
			}

            //Anzahl Maximum einstellen
           AnzahlMaxValue =  (int) (aWinkel * 10);
			
            //Anzahl auf Maximum korrigieren
            if (aAnzahl > AnzahlMaxValue)
            {
                txtAnzahl.Text = AnzahlMaxValue.ToString(CultureInfo.InvariantCulture);
            }
            else if (aAnzahl < AnzahlMinValue)
            {
                txtAnzahl.Text = AnzahlMinValue.ToString(CultureInfo.InvariantCulture);
            }
			// An angle from 0.1 up to just under 0.2 truncates to a limit of 1, which takes this
			// branch.
			if (AnzahlMaxValue == AnzahlMinValue) {
				lblAnzahl.Text = Sprache_nccad.TexteNccad.GetText(3437);
				lblAnzahl.Enabled = false;
				txtAnzahl.Enabled = false;
				txtAnzahl.Text = "2";
			} else {
				lblAnzahl.Text = Sprache_nccad.TexteNccad.GetTextVar1(3438, string.Format(CultureInfo.InvariantCulture, "{0:F0}", AnzahlMaxValue));
				lblAnzahl.Enabled = true;
				txtAnzahl.Enabled = true;
			}

            // Runs after the range checks, on whatever text the angle box now holds.
            KOSY_UTILS.KeyboardUtils.TextFormatieren(ref this.txtWinkel);
		}

        private void txtWinkel_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

        private void txtAnzahl_KeyDown(object sender, KeyEventArgs e)
        {
            KOSY_UTILS.KeyboardUtils.IgnoriereAusserZahl(e, false);
        }

    #region Vom Designer generiert
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

		/// <summary>
		/// Designer setup: connects both KeyDown and Leave handlers and the Load handler. Load
		/// replaces the texts 360 and 12 set here.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbxEinstellungen = new System.Windows.Forms.GroupBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtAnzahl = new System.Windows.Forms.TextBox();
            this.txtWinkel = new System.Windows.Forms.TextBox();
            this.lblAnzahl = new System.Windows.Forms.Label();
            this.lblWinkel = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.gbxEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxEinstellungen
            // 
            this.gbxEinstellungen.Controls.Add(this.lblUnit);
            this.gbxEinstellungen.Controls.Add(this.txtAnzahl);
            this.gbxEinstellungen.Controls.Add(this.txtWinkel);
            this.gbxEinstellungen.Controls.Add(this.lblAnzahl);
            this.gbxEinstellungen.Controls.Add(this.lblWinkel);
            this.gbxEinstellungen.Location = new System.Drawing.Point(9, 6);
            this.gbxEinstellungen.Name = "gbxEinstellungen";
            this.gbxEinstellungen.Size = new System.Drawing.Size(245, 106);
            this.gbxEinstellungen.TabIndex = 0;
            this.gbxEinstellungen.TabStop = false;
            this.gbxEinstellungen.Text = "Einstellungen";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(222, 34);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(17, 13);
            this.lblUnit.TabIndex = 13;
            this.lblUnit.Text = "[°]";
            // 
            // txtAnzahl
            // 
            this.txtAnzahl.Location = new System.Drawing.Point(154, 68);
            this.txtAnzahl.Name = "txtAnzahl";
            this.txtAnzahl.Size = new System.Drawing.Size(64, 20);
            this.txtAnzahl.TabIndex = 12;
            this.txtAnzahl.Text = "12";
            this.txtAnzahl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAnzahl_KeyDown);
            this.txtAnzahl.Leave += new System.EventHandler(this.txtAnzahl_Leave);
            // 
            // txtWinkel
            // 
            this.txtWinkel.Location = new System.Drawing.Point(154, 31);
            this.txtWinkel.Name = "txtWinkel";
            this.txtWinkel.Size = new System.Drawing.Size(64, 20);
            this.txtWinkel.TabIndex = 11;
            this.txtWinkel.Text = "360";
            this.txtWinkel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWinkel_KeyDown);
            this.txtWinkel.Leave += new System.EventHandler(this.txtWinkel_Leave);
            // 
            // lblAnzahl
            // 
            this.lblAnzahl.AutoSize = true;
            this.lblAnzahl.Location = new System.Drawing.Point(16, 68);
            this.lblAnzahl.Name = "lblAnzahl";
            this.lblAnzahl.Size = new System.Drawing.Size(99, 13);
            this.lblAnzahl.TabIndex = 3;
            this.lblAnzahl.Text = "Anzahl (1 - 36000) :";
            // 
            // lblWinkel
            // 
            this.lblWinkel.AutoSize = true;
            this.lblWinkel.Location = new System.Drawing.Point(16, 34);
            this.lblWinkel.Name = "lblWinkel";
            this.lblWinkel.Size = new System.Drawing.Size(118, 13);
            this.lblWinkel.TabIndex = 2;
            this.lblWinkel.Text = "Winkel (0.02 - 360.00) :";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(9, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAbbrechen.Location = new System.Drawing.Point(180, 118);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(74, 26);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // frmKreisPara
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 156);
            this.ControlBox = false;
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbxEinstellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKreisPara";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kreisförmig Anordnen";
            this.Load += new System.EventHandler(this.frmKreisPara_Load);
            this.gbxEinstellungen.ResumeLayout(false);
            this.gbxEinstellungen.PerformLayout();
            this.ResumeLayout(false);

		}
	#endregion
	}

}
