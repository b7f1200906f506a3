/*
 * Small dialog for editing the catch radius DAT.A.BahnDTyp.FangRad, shown in mm. On load it fills
 * the text box with the current value through DoubleInString3 and selects it. OK and Abbrechen
 * both go through FangradiusAnpassen, which stores the parsed value only for OK. That method
 * closes the form on every path.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using KOSY_UTILS;

namespace nccad
{
	// ###########################################################################
	public class frmKonturVerfolgen : Form
	{
		private Button btnOK;
		private Button btnAbbrechen;
		private Label lblFangradius;
		private Label lblFangradiusEinheit;
		/// <summary>
		/// Typed keys pass through KeyboardUtils.NurZahlUndPunkt in the KeyDown handler.
		/// </summary>
		private TextBox tbxFangradius;
		private System.ComponentModel.IContainer components = null;

		public frmKonturVerfolgen()
		{
			InitializeComponent();
		}

		private void frmKonturVerfolgen_Load(object sender, System.EventArgs e)
		{
			// SelectAll lets the first keystroke replace the shown radius.
			tbxFangradius.Text = KOSY_UTILS.StringUtils.DoubleInString3(DAT.A.BahnDTyp.FangRad);
			tbxFangradius.Focus();
			tbxFangradius.SelectAll();
		}

		// -----------------------------------------------------------

		private void btnOK_Click(object sender, EventArgs e)
		{
			// true parses the text box and stores it before closing.
			FangradiusAnpassen(true);
		}

		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			// false skips the parse and only closes, keeping FangRad unchanged.
			FangradiusAnpassen(false);
		}

		// ----------------------------------------

		private void FangradiusAnpassen(bool fangradius_aendern)
		{
			try
			{
				// InvariantCulture makes the point the decimal separator, matching the key filter.
				// Empty or malformed text throws, and FangRad keeps its old value.
				if (fangradius_aendern) DAT.A.BahnDTyp.FangRad = double.Parse(tbxFangradius.Text, CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				// The error is shown, and then the finally block closes the form, so retrying
				// means reopening the dialog.
				MessageBox.Show("SORRY!\n" + ex.Message);
			}
			finally
			{
				// Runs after a parse error or on Abbrechen too, so every path closes the dialog.
				Close();	// Fenster schliessen
			}
		}

		private void tbxFangradius_KeyDown(object sender, KeyEventArgs e)
		{
			// The parse in FangradiusAnpassen still catches any text this key filter lets through.
			KeyboardUtils.NurZahlUndPunkt(sender, e);
		}

		// ----------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// tbxFangradius gets TabIndex 0 so it leads the tab order ahead of OK and Abbrechen.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new Button();
			this.btnAbbrechen = new Button();
			this.lblFangradius = new Label();
			this.lblFangradiusEinheit = new Label();
			this.tbxFangradius = new TextBox();
			this.SuspendLayout();
			// btnOK
			this.btnOK.Location = new System.Drawing.Point(12, 55);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(79, 32);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// btnAbbrechen
			this.btnAbbrechen.Location = new System.Drawing.Point(113, 55);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(79, 32);
			this.btnAbbrechen.TabIndex = 2;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
			// lblFangradius
			this.lblFangradius.Location = new System.Drawing.Point(6, 14);
			this.lblFangradius.Name = "lblFangradius";
			this.lblFangradius.Size = new System.Drawing.Size(67, 21);
			this.lblFangradius.TabIndex = 2;
			this.lblFangradius.Text = "Fangradius:";
			this.lblFangradius.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// lblFangradiusEinheit
			this.lblFangradiusEinheit.Location = new System.Drawing.Point(148, 14);
			this.lblFangradiusEinheit.Name = "lblFangradiusEinheit";
			this.lblFangradiusEinheit.Size = new System.Drawing.Size(38, 21);
			this.lblFangradiusEinheit.TabIndex = 3;
			this.lblFangradiusEinheit.Text = "[mm]";
			this.lblFangradiusEinheit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// tbxFangradius
			this.tbxFangradius.Location = new System.Drawing.Point(75, 15);
			this.tbxFangradius.Name = "tbxFangradius";
			this.tbxFangradius.Size = new System.Drawing.Size(67, 20);
			this.tbxFangradius.TabIndex = 0;
			this.tbxFangradius.KeyDown += new KeyEventHandler(this.tbxFangradius_KeyDown);
			// frmKonturVerfolgen
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(201, 99);
			this.ControlBox = false;
			this.Controls.Add(this.tbxFangradius);
			this.Controls.Add(this.lblFangradiusEinheit);
			this.Controls.Add(this.lblFangradius);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "frmKonturVerfolgen";
			this.Text = "autom. Trimmen-Verlängern";
			this.Load += new EventHandler(this.frmKonturVerfolgen_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
