/*
 * Lets the user set a milling scale as a drawing-to-nature ratio for the file entry
 * DAT.A.File_Data[n] and stores it there. Load clamps stored values that are not positive to 1 and
 * shows them, and the checkbox writes its flag straight into the entry. OK parses both text boxes,
 * derives the scale as Natur / Zeichnung, and stores either the entered values or a reset to 1:1.
 * The Leave and Return handlers only refresh the Zeichnung and Natur fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using OUTM;                                    // für DLL-Doit-Commands, Lade-Commands
using MISC;
using KOSY_UTILS;

namespace nccad
{
	/// <summary>
	/// Zusammenfassung für FormFraesMassstab.
	/// </summary>
	///
	public class frmFraesMassstab : Form
	{
		//--- Windows-Formular-Designer-Dinge ---------
		private Button btnOK;
		private Button btnCancel;
		private TextBox tbxZeichnung;
		private TextBox tbxNatur;
		private Label lblBetw;
		private Label lblZeichnungNatur;
		private System.ComponentModel.IContainer components = null;
		private CheckBox cbxMitFrMassstab;

		//--- Variable ---
		private int n = DAT.A.FileNr;
		private double Zeichnung = 0;
		private double Natur = 0;

		private KOSY_UTILS.StringUtils myStrUtls = new KOSY_UTILS.StringUtils();

		public frmFraesMassstab()
		{
			//
			// Erforderlich für die Unterstützung des Windows Forms-Designer
			//
			InitializeComponent();
		}

		private void frmFraesMassstab_Load(object sender, EventArgs e)
		{
			this.Focus();

			n = DAT.A.FileNr;

			cbxMitFrMassstab.Checked = DAT.A.File_Data[DAT.A.FileNr].MitMassstab;

			// A stored value of zero or less is replaced by 1 before it is shown, so the dialog
			// never offers a zero ratio.
			if (DAT.A.File_Data[DAT.A.FileNr].MassZeichnung <= 0) DAT.A.File_Data[DAT.A.FileNr].MassZeichnung = 1;
			tbxZeichnung.Text = DAT.A.File_Data[DAT.A.FileNr].MassZeichnung.ToString();

			if (DAT.A.File_Data[DAT.A.FileNr].MassNatur <= 0) DAT.A.File_Data[DAT.A.FileNr].MassNatur = 1;
			tbxNatur.Text = DAT.A.File_Data[DAT.A.FileNr].MassNatur.ToString();

			Application.DoEvents();
			tbxZeichnung.Select();
		}

		/// <summary>
		/// This writes straight into the file entry, so Cancel does not undo a change to the
		/// checkbox.
		/// </summary>
		private void cbxMitFrMassstab_CheckedChanged(object sender, EventArgs e)
		{
			if (cbxMitFrMassstab.Checked)
				DAT.A.File_Data[n].MitMassstab = true;
			else
				DAT.A.File_Data[n].MitMassstab = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			double hMaß;

			// The text boxes are parsed again here, so the values from the Leave and Return
			// handlers are overwritten.
			Zeichnung = myStrUtls.StringToDouble(tbxZeichnung.Text);
			Natur = myStrUtls.StringToDouble(tbxNatur.Text);

			// Worked example: Zeichnung 3 and Natur 1 give 0.333..., which rounds to 0.33. If
			// Zeichnung parses to 0, the quotient is infinite or NaN and fails the range check
			// below.
			hMaß = Natur / Zeichnung;
			hMaß = Math.Round(hMaß, 2, MidpointRounding.AwayFromZero);

			// Only quotients strictly between 0.05 and 20 are kept. For example 1:25 gives 25 and
			// is rejected.
			if (hMaß > 0.05 && hMaß < 20)//20.10.2006
			{
				DAT.A.File_Data[n].MassNatur = Natur;
				DAT.A.File_Data[n].MassZeichnung = Zeichnung;
				DAT.A.File_Data[n].Massstab = hMaß;
			}//if
			else
			{
				// Any rejected ratio resets the nature value, the drawing value and the scale
				// together to 1.
				DAT.A.File_Data[n].MassNatur = 1;
				DAT.A.File_Data[n].MassZeichnung = 1;
				DAT.A.File_Data[n].Massstab = 1;
			}//else

			this.Close();
		}

		//--- Zeichnungsmaß ---
		private void tbxZeichnung_KeyDown(object sender, KeyEventArgs e)
		{
			KOSY_UTILS.KeyboardUtils.NurZahlUndPunkt(sender, e);

			// Return re-parses the box, just as leaving the box does.
			if (e.KeyCode == Keys.Return) this.tbxZeichnung_Enter();
		}

		private void tbxZeichnung_Leave(object sender, EventArgs e)
		{
			this.tbxZeichnung_Enter();
		}

		private void tbxZeichnung_Enter()
		{
			Zeichnung = myStrUtls.StringToDouble(tbxZeichnung.Text);
		}

		//--- Naturmaß ---
		private void tbxNatur_KeyDown(object sender, KeyEventArgs e)
		{
			KOSY_UTILS.KeyboardUtils.NurZahlUndPunkt(sender, e);

			if (e.KeyCode == Keys.Return) this.tbxNatur_Enter();
		}

		private void tbxNatur_Leave(object sender, EventArgs e)
		{
			this.tbxNatur_Enter();
		}

		private void tbxNatur_Enter()
		{
			Natur = myStrUtls.StringToDouble(tbxNatur.Text);
		}

		//--- Abbrechen ---
		private void btnCancel_click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tbxZeichnung = new System.Windows.Forms.TextBox();
			this.tbxNatur = new System.Windows.Forms.TextBox();
			this.lblBetw = new System.Windows.Forms.Label();
			this.lblZeichnungNatur = new System.Windows.Forms.Label();
			this.cbxMitFrMassstab = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(13, 87);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(192, 87);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_click);
			// 
			// tbxZeichnung
			// 
			this.tbxZeichnung.Location = new System.Drawing.Point(123, 20);
			this.tbxZeichnung.Name = "tbxZeichnung";
			this.tbxZeichnung.Size = new System.Drawing.Size(55, 20);
			this.tbxZeichnung.TabIndex = 0;
			this.tbxZeichnung.Text = "1.00";
			this.tbxZeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxZeichnung_KeyDown);
			this.tbxZeichnung.Leave += new System.EventHandler(this.tbxZeichnung_Leave);
			// 
			// tbxNatur
			// 
			this.tbxNatur.Location = new System.Drawing.Point(212, 20);
			this.tbxNatur.Name = "tbxNatur";
			this.tbxNatur.Size = new System.Drawing.Size(55, 20);
			this.tbxNatur.TabIndex = 1;
			this.tbxNatur.Text = "1.00";
			this.tbxNatur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxNatur_KeyDown);
			this.tbxNatur.Leave += new System.EventHandler(this.tbxNatur_Leave);
			// 
			// lblBetw
			// 
			this.lblBetw.AutoSize = true;
			this.lblBetw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBetw.Location = new System.Drawing.Point(191, 22);
			this.lblBetw.Name = "lblBetw";
			this.lblBetw.Size = new System.Drawing.Size(11, 13);
			this.lblBetw.TabIndex = 5;
			this.lblBetw.Text = ":";
			// 
			// lblZeichnungNatur
			// 
			this.lblZeichnungNatur.AutoSize = true;
			this.lblZeichnungNatur.Location = new System.Drawing.Point(126, 50);
			this.lblZeichnungNatur.Name = "lblZeichnungNatur";
			this.lblZeichnungNatur.Size = new System.Drawing.Size(117, 13);
			this.lblZeichnungNatur.TabIndex = 6;
			this.lblZeichnungNatur.Text = "Zeichnung     :     Natur";
			// 
			// cbxMitFrMassstab
			// 
			this.cbxMitFrMassstab.AutoSize = true;
			this.cbxMitFrMassstab.Location = new System.Drawing.Point(13, 21);
			this.cbxMitFrMassstab.Name = "cbxMitFrMassstab";
			this.cbxMitFrMassstab.Size = new System.Drawing.Size(106, 17);
			this.cbxMitFrMassstab.TabIndex = 7;
			this.cbxMitFrMassstab.Text = "Mit Fräsmaßstab:";
			this.cbxMitFrMassstab.UseVisualStyleBackColor = true;
			this.cbxMitFrMassstab.CheckedChanged += new System.EventHandler(this.cbxMitFrMassstab_CheckedChanged);
			// 
			// frmFraesMassstab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(281, 123);
			this.ControlBox = false;
			this.Controls.Add(this.cbxMitFrMassstab);
			this.Controls.Add(this.lblZeichnungNatur);
			this.Controls.Add(this.lblBetw);
			this.Controls.Add(this.tbxNatur);
			this.Controls.Add(this.tbxZeichnung);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "frmFraesMassstab";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FräsMaßstab";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmFraesMassstab_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}//class
}//namespace
