/*
 * Lets the user set the step counter of one machine axis and hands it to OutCOM. The axis is
 * chosen either by letter or by numeric address, and MiscUtils converts one into the other so that
 * both are known. The letter picks a scale factor from DAT.A. In coordinate mode the typed value
 * is divided by that factor to get whole steps, while in step mode the text is taken as an
 * integer. After sending, ReceiveKoordinaten may be called, and the dialog then closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using KOSY_UTILS;
using MISC;
using OUTM;

namespace nccad
{
	/// <summary>
	/// Fenster zum Einstellen der Schritte . . .
	/// </summary>
	public class frmSetzeSchritte : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSenden;
		private System.Windows.Forms.GroupBox gbxZaehler;
		private System.Windows.Forms.RadioButton rbtnSchritte;
		private System.Windows.Forms.RadioButton rbtnKoordinate;
		private System.Windows.Forms.TextBox tbxZaehler;
		private System.Windows.Forms.GroupBox gbxAdresse;
		private System.Windows.Forms.RadioButton rbtnAdresse;
		private System.Windows.Forms.RadioButton rbtnAchse;
		private System.Windows.Forms.ComboBox cmbAdresse;
		private System.Windows.Forms.ComboBox cmbAchse;

		StringUtils mySU = new StringUtils();
		/// <summary>
		/// One OutCOM instance serves both the counter-setting call and the read-back call in
		/// btnSenden_Click.
		/// </summary>
		OutCOM myOutCOM = new OutCOM();
		/// <summary>
		/// Holds the result of the most recent OutCOM call. It is reset to 0 at the start of each
		/// click.
		/// </summary>
		private int ErrorCode = 0;

		private System.ComponentModel.IContainer components = null;

		public frmSetzeSchritte()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnSenden = new System.Windows.Forms.Button();
            this.gbxZaehler = new System.Windows.Forms.GroupBox();
            this.rbtnSchritte = new System.Windows.Forms.RadioButton();
            this.rbtnKoordinate = new System.Windows.Forms.RadioButton();
            this.tbxZaehler = new System.Windows.Forms.TextBox();
            this.gbxAdresse = new System.Windows.Forms.GroupBox();
            this.rbtnAdresse = new System.Windows.Forms.RadioButton();
            this.rbtnAchse = new System.Windows.Forms.RadioButton();
            this.cmbAdresse = new System.Windows.Forms.ComboBox();
            this.cmbAchse = new System.Windows.Forms.ComboBox();
            this.gbxZaehler.SuspendLayout();
            this.gbxAdresse.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSenden
            // 
            this.btnSenden.Location = new System.Drawing.Point(22, 206);
            this.btnSenden.Name = "btnSenden";
            this.btnSenden.Size = new System.Drawing.Size(233, 45);
            this.btnSenden.TabIndex = 1;
            this.btnSenden.Text = "SENDEN";
            this.btnSenden.UseVisualStyleBackColor = true;
            this.btnSenden.Click += new System.EventHandler(this.btnSenden_Click);
            // 
            // gbxZaehler
            // 
            this.gbxZaehler.Controls.Add(this.rbtnSchritte);
            this.gbxZaehler.Controls.Add(this.rbtnKoordinate);
            this.gbxZaehler.Controls.Add(this.tbxZaehler);
            this.gbxZaehler.Location = new System.Drawing.Point(12, 12);
            this.gbxZaehler.Name = "gbxZaehler";
            this.gbxZaehler.Size = new System.Drawing.Size(253, 81);
            this.gbxZaehler.TabIndex = 6;
            this.gbxZaehler.TabStop = false;
            this.gbxZaehler.Text = "Zähler";
            // 
            // rbtnSchritte
            // 
            this.rbtnSchritte.Location = new System.Drawing.Point(136, 47);
            this.rbtnSchritte.Name = "rbtnSchritte";
            this.rbtnSchritte.Size = new System.Drawing.Size(106, 17);
            this.rbtnSchritte.TabIndex = 6;
            this.rbtnSchritte.TabStop = true;
            this.rbtnSchritte.Text = "... als Schritte";
            this.rbtnSchritte.UseVisualStyleBackColor = true;
            // 
            // rbtnKoordinate
            // 
            this.rbtnKoordinate.Location = new System.Drawing.Point(10, 47);
            this.rbtnKoordinate.Name = "rbtnKoordinate";
            this.rbtnKoordinate.Size = new System.Drawing.Size(106, 17);
            this.rbtnKoordinate.TabIndex = 5;
            this.rbtnKoordinate.TabStop = true;
            this.rbtnKoordinate.Text = "... als Koordinate";
            this.rbtnKoordinate.UseVisualStyleBackColor = true;
            this.rbtnKoordinate.CheckedChanged += new System.EventHandler(this.rbtnZaehler_CheckedChanged);
            // 
            // tbxZaehler
            // 
            this.tbxZaehler.Location = new System.Drawing.Point(85, 19);
            this.tbxZaehler.Name = "tbxZaehler";
            this.tbxZaehler.Size = new System.Drawing.Size(97, 20);
            this.tbxZaehler.TabIndex = 4;
            // 
            // gbxAdresse
            // 
            this.gbxAdresse.Controls.Add(this.rbtnAdresse);
            this.gbxAdresse.Controls.Add(this.rbtnAchse);
            this.gbxAdresse.Controls.Add(this.cmbAdresse);
            this.gbxAdresse.Controls.Add(this.cmbAchse);
            this.gbxAdresse.Location = new System.Drawing.Point(12, 99);
            this.gbxAdresse.Name = "gbxAdresse";
            this.gbxAdresse.Size = new System.Drawing.Size(253, 101);
            this.gbxAdresse.TabIndex = 7;
            this.gbxAdresse.TabStop = false;
            this.gbxAdresse.Text = "Adresse";
            // 
            // rbtnAdresse
            // 
            this.rbtnAdresse.Location = new System.Drawing.Point(150, 69);
            this.rbtnAdresse.Name = "rbtnAdresse";
            this.rbtnAdresse.Size = new System.Drawing.Size(93, 17);
            this.rbtnAdresse.TabIndex = 9;
            this.rbtnAdresse.TabStop = true;
            this.rbtnAdresse.Text = "Adresse";
            this.rbtnAdresse.UseVisualStyleBackColor = true;
            this.rbtnAdresse.CheckedChanged += new System.EventHandler(this.rbtnAdresse_CheckedChanged);
            // 
            // rbtnAchse
            // 
            this.rbtnAchse.Location = new System.Drawing.Point(10, 69);
            this.rbtnAchse.Name = "rbtnAchse";
            this.rbtnAchse.Size = new System.Drawing.Size(93, 17);
            this.rbtnAchse.TabIndex = 8;
            this.rbtnAchse.TabStop = true;
            this.rbtnAchse.Text = "Achse";
            this.rbtnAchse.UseVisualStyleBackColor = true;
            this.rbtnAchse.CheckedChanged += new System.EventHandler(this.rbtnAdresse_CheckedChanged);
            // 
            // cmbAdresse
            // 
            this.cmbAdresse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdresse.FormattingEnabled = true;
            this.cmbAdresse.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.cmbAdresse.Location = new System.Drawing.Point(150, 28);
            this.cmbAdresse.Name = "cmbAdresse";
            this.cmbAdresse.Size = new System.Drawing.Size(93, 21);
            this.cmbAdresse.TabIndex = 7;
            // 
            // cmbAchse
            // 
            this.cmbAchse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAchse.FormattingEnabled = true;
            this.cmbAchse.Items.AddRange(new object[] {
            "X",
            "Y",
            "Z",
            "U",
            "C"});
            this.cmbAchse.Location = new System.Drawing.Point(10, 28);
            this.cmbAchse.Name = "cmbAchse";
            this.cmbAchse.Size = new System.Drawing.Size(93, 21);
            this.cmbAchse.TabIndex = 6;
            // 
            // frmSetzeSchritte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 270);
            this.Controls.Add(this.gbxAdresse);
            this.Controls.Add(this.gbxZaehler);
            this.Controls.Add(this.btnSenden);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetzeSchritte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setze Schritte";
            this.Load += new System.EventHandler(this.frmSetzeSchritte_Load);
            this.gbxZaehler.ResumeLayout(false);
            this.gbxZaehler.PerformLayout();
            this.gbxAdresse.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		#region Radiobutton "Schritte/Koordinate"
		//=========================================================================================
		private void rbtnZaehler_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Radiobutton "Achse/Adresse"
		//=========================================================================================
		private void rbtnAdresse_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shared by both radio buttons, so exactly one of the two combo boxes is enabled at a
			// time.
			if (rbtnAchse.Checked)
			{
				cmbAchse.Enabled = true;
				cmbAdresse.Enabled = false;
			}
			else
			{
				cmbAchse.Enabled = false;
				cmbAdresse.Enabled = true;
			}
		}
		#endregion

		#region SENDEN-Button
		//=========================================================================================
		private void btnSenden_Click(object sender, System.EventArgs e)
		{
			bool bIsOK = false;
			double dZaehler = 0;
			int errZaehler = 0;
			// Stays at 0.001 when the axis or address could not be mapped, or the axis letter
			// matches no case.
			double dFaktor = 0.001;
			string sAchse = "";
			// Stays at 255 only if the axis lookup does not assign it.
			int errAddr = 255;

			ErrorCode = 0;
			if (rbtnAchse.Checked)
			{
				sAchse = cmbAchse.SelectedItem.ToString().ToUpperInvariant();
				// Fills errAddr with the address for the chosen letter. The upper-casing above
				// makes the letter match the switch cases below.
				bIsOK = MiscUtils .AchseZuAdresse( sAchse, ref errAddr);
			}
			else
			{
				errAddr = cmbAdresse.SelectedIndex;
				// In address mode the list index itself is the address, 0 to 7. The matching
				// letter comes back in sAchse for the factor lookup.
				bIsOK = MiscUtils .AdresseZuAchse( errAddr, out sAchse);
			}

			if (bIsOK)
			{
				switch(sAchse)
				{
					case "X":
						dFaktor = DAT.A.AchsFaktorX;
						break;
					case "Y":
						dFaktor = DAT.A.AchsFaktorY;
						break;
					case "Z":
						dFaktor = DAT.A.AchsFaktorZ;
						break;
					case "U":
						dFaktor = DAT.A.AchsFaktorU;
						break;
					case "C":
						dFaktor = DAT.A.AchsFaktorC;
						break;
				}
			}

			if (rbtnKoordinate.Checked)
			{
				// Only coordinate input is checked here. Step input goes straight to StringToInt32
				// without a failure branch.
				if (mySU.StringToDouble(tbxZaehler.Text, ref dZaehler))
				{
					// Writes the parsed value back to the box in the three-decimal format.
					tbxZaehler.Text = StringUtils.DoubleInString3(dZaehler);
					// Rounds to whole steps. For example, 12.345 with a factor of 0.01 gives
					// 1234.5 + 0.5, which becomes 1235. The cast truncates toward zero, so
					// negative values round half toward zero: -1234.5 + 0.5 becomes -1234.
					errZaehler = (int)(dZaehler/dFaktor+0.5);
				}
				else
				{
					MessageBox.Show("Ungültige Eingabe!\nBitte korrigieren sie die Eingabe.");
					tbxZaehler.SelectAll();
					tbxZaehler.Focus();
					// Returning here sends nothing and leaves the dialog open so the entry can be
					// corrected.
					return;
				}
			}
			else
			{
				// Raw steps are passed on unscaled.
				errZaehler = mySU.StringToInt32(tbxZaehler.Text);
			}

			// The coordinates are read back only if setting the counter reported no error. The
			// dialog closes either way.
			myOutCOM .SetzeSchrittZaehlerIndividuell(errAddr, errZaehler, out ErrorCode);
            if (ErrorCode == 0)
            {
                // Overwrites ErrorCode with the read-back result, so the code from the set call is
                // not kept.
                myOutCOM.ReceiveKoordinaten(out ErrorCode);
            }

			Close();
		}
		#endregion

		private void frmSetzeSchritte_Load(object sender, System.EventArgs e)
		{
			// The form opens in coordinate mode with a counter of zero, and the axis is chosen by
			// letter.
			tbxZaehler.Text = "0";
			rbtnKoordinate.Checked = true;
			cmbAchse.Enabled = true;
			// Index 0 is X, the first entry of the axis list.
			cmbAchse.SelectedIndex = 0;
			// Setting this raises rbtnAdresse_CheckedChanged, which disables the address list.
			rbtnAchse.Checked = true;
		}
	}
}
