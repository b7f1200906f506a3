/*
 * Dialog for entering, pasting or requesting a registration code. On load it fills the 5-character
 * number box and the 2-character check box from A.RegCode split at '-', or shows placeholders
 * while A.RegCode equals A.DefaultRegCode. Apply joins the boxes as number, '-', check part, tests
 * the result with MISC.RegCodeFunctions.VerifyRegCode and, on success, stores it in A.RegCode,
 * saves it to file and sets A.IsRegistred. Request calls frmMaster.RegistrationLink, asking first
 * when already registered, and then closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DAT;
using MISC;


namespace nccad
{
	public class frmRegCodeInsert : Form
	{
		/// <summary>
		/// Used by btnRequestRegCode_Click; VerifyAndReport declares locals with the same names
		/// that shadow these fields.
		/// </summary>
		string msg = string.Empty;
		string caption = string.Empty;
		
		private GroupBox gbxInformation;
		/// <summary>
		/// Holds the number part; the designer limits it to 5 characters, and tbxRegCodeVerify
		/// below to 2.
		/// </summary>
		private TextBox tbxRegCodeNummer;
		private Label label2;
		private Label lblInformation;
		private Button btnApplyRegCode;
		private Button btnRequestRegCode;
		private Button btnCancleRegistration;
		private Button btnFromClipboard;
		private Label lblTrenner;
		private TextBox tbxRegCodeVerify;

		private System.ComponentModel.IContainer components = null;


		public frmRegCodeInsert()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegCodeInsert));
			this.gbxInformation = new System.Windows.Forms.GroupBox();
			this.btnFromClipboard = new System.Windows.Forms.Button();
			this.tbxRegCodeNummer = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblInformation = new System.Windows.Forms.Label();
			this.btnApplyRegCode = new System.Windows.Forms.Button();
			this.btnRequestRegCode = new System.Windows.Forms.Button();
			this.btnCancleRegistration = new System.Windows.Forms.Button();
			this.tbxRegCodeVerify = new System.Windows.Forms.TextBox();
			this.lblTrenner = new System.Windows.Forms.Label();
			this.gbxInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxInformation
			// 
			this.gbxInformation.Controls.Add(this.lblTrenner);
			this.gbxInformation.Controls.Add(this.tbxRegCodeVerify);
			this.gbxInformation.Controls.Add(this.btnFromClipboard);
			this.gbxInformation.Controls.Add(this.tbxRegCodeNummer);
			this.gbxInformation.Controls.Add(this.label2);
			this.gbxInformation.Controls.Add(this.lblInformation);
			this.gbxInformation.Location = new System.Drawing.Point(12, 12);
			this.gbxInformation.Name = "gbxInformation";
			this.gbxInformation.Size = new System.Drawing.Size(419, 216);
			this.gbxInformation.TabIndex = 0;
			this.gbxInformation.TabStop = false;
			this.gbxInformation.Text = "INFORMATION";
			// 
			// btnFromClipboard
			// 
			this.btnFromClipboard.Location = new System.Drawing.Point(313, 171);
			this.btnFromClipboard.Name = "btnFromClipboard";
			this.btnFromClipboard.Size = new System.Drawing.Size(94, 37);
			this.btnFromClipboard.TabIndex = 3;
			this.btnFromClipboard.Text = "aus Zwischenablage";
			this.btnFromClipboard.UseVisualStyleBackColor = true;
			this.btnFromClipboard.Click += new System.EventHandler(this.btnFromClipboard_Click);
			// 
			// tbxRegCodeNummer
			// 
			this.tbxRegCodeNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxRegCodeNummer.Location = new System.Drawing.Point(114, 176);
			this.tbxRegCodeNummer.MaxLength = 5;
			this.tbxRegCodeNummer.Name = "tbxRegCodeNummer";
			this.tbxRegCodeNummer.Size = new System.Drawing.Size(59, 26);
			this.tbxRegCodeNummer.TabIndex = 2;
			this.tbxRegCodeNummer.Text = "88888";
			this.tbxRegCodeNummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 173);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(106, 32);
			this.label2.TabIndex = 1;
			this.label2.Text = "Registrierungs-Code:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInformation
			// 
			this.lblInformation.BackColor = System.Drawing.Color.White;
			this.lblInformation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblInformation.Location = new System.Drawing.Point(9, 16);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(404, 149);
			this.lblInformation.TabIndex = 0;
			this.lblInformation.Text = resources.GetString("lblInformation.Text");
			// 
			// btnApplyRegCode
			// 
			this.btnApplyRegCode.Location = new System.Drawing.Point(12, 247);
			this.btnApplyRegCode.Name = "btnApplyRegCode";
			this.btnApplyRegCode.Size = new System.Drawing.Size(112, 40);
			this.btnApplyRegCode.TabIndex = 1;
			this.btnApplyRegCode.Text = "Reg.-Code\r\nübernehmen";
			this.btnApplyRegCode.UseVisualStyleBackColor = true;
			this.btnApplyRegCode.Click += new System.EventHandler(this.btnApplyRegCode_Click);
			// 
			// btnRequestRegCode
			// 
			this.btnRequestRegCode.Location = new System.Drawing.Point(165, 247);
			this.btnRequestRegCode.Name = "btnRequestRegCode";
			this.btnRequestRegCode.Size = new System.Drawing.Size(112, 40);
			this.btnRequestRegCode.TabIndex = 2;
			this.btnRequestRegCode.Text = "Reg.-Code\r\nanfordern";
			this.btnRequestRegCode.UseVisualStyleBackColor = true;
			this.btnRequestRegCode.Click += new System.EventHandler(this.btnRequestRegCode_Click);
			// 
			// btnCancleRegistration
			// 
			this.btnCancleRegistration.Location = new System.Drawing.Point(318, 247);
			this.btnCancleRegistration.Name = "btnCancleRegistration";
			this.btnCancleRegistration.Size = new System.Drawing.Size(112, 40);
			this.btnCancleRegistration.TabIndex = 3;
			this.btnCancleRegistration.Text = "Abbrechen";
			this.btnCancleRegistration.UseVisualStyleBackColor = true;
			this.btnCancleRegistration.Click += new System.EventHandler(this.btnCancleRegistration_Click);
			// 
			// tbxRegCodeVerify
			// 
			this.tbxRegCodeVerify.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbxRegCodeVerify.Location = new System.Drawing.Point(205, 176);
			this.tbxRegCodeVerify.MaxLength = 2;
			this.tbxRegCodeVerify.Name = "tbxRegCodeVerify";
			this.tbxRegCodeVerify.Size = new System.Drawing.Size(30, 26);
			this.tbxRegCodeVerify.TabIndex = 4;
			this.tbxRegCodeVerify.Text = "88";
			this.tbxRegCodeVerify.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTrenner
			// 
			this.lblTrenner.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTrenner.Location = new System.Drawing.Point(178, 170);
			this.lblTrenner.Name = "lblTrenner";
			this.lblTrenner.Size = new System.Drawing.Size(25, 25);
			this.lblTrenner.TabIndex = 5;
			this.lblTrenner.Text = "-";
			this.lblTrenner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmRegCodeInsert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(443, 299);
			this.Controls.Add(this.btnCancleRegistration);
			this.Controls.Add(this.btnRequestRegCode);
			this.Controls.Add(this.btnApplyRegCode);
			this.Controls.Add(this.gbxInformation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegCodeInsert";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Eingabe Registrierungsdaten";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmRegCodeInsert_Load);
			this.gbxInformation.ResumeLayout(false);
			this.gbxInformation.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		private void frmRegCodeInsert_Load(object sender, EventArgs e)
		{
			if (A.RegCode.Equals (A.DefaultRegCode))
			{
				// While the default code is stored, placeholders are shown and focus goes to the
				// request button, so Enter asks for a new code.
				tbxRegCodeNummer.Text = "-----";
				tbxRegCodeVerify.Text = "--";
				btnRequestRegCode.Select();
			}
			else
			{
				// The stored code must contain a '-': the part before it fills the 5-character
				// field and the part after it the 2-character field.
				string[] StrArr;
				StrArr = A.RegCode.Split ("-".ToCharArray());
				tbxRegCodeNummer.Text = StrArr[0];
				tbxRegCodeVerify.Text = StrArr[1];
				btnApplyRegCode.Select();
			}

			// Runs last, so the localized texts replace the designer's German defaults.
			SetzeTexte();
		}


		private void btnRequestRegCode_Click(object sender, EventArgs e)
		{
			// When already registered the user is asked first; only Yes calls RegistrationLink,
			// while No and Cancel skip it.
			if (A.IsRegistred)
			{
				caption = Application.ProductName + " wurde bereits registriert.";

				msg = Application.ProductName + " wurde bereits registriert.\r\n" +
						"Eine erneute Registrierung ist nicht erforderlich.\r\n\r\n" +
						"Möchten Sie trotzdem einen neuer Regitrierungs-Code anfordern?";			

				if (MessageBox.Show (msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					frmMaster.RegistrationLink();
					// Blocks the UI thread for 250 ms after RegistrationLink returns, before the
					// form closes.
					System.Threading.Thread.Sleep(250);
				}
			}
			else
			{
				frmMaster.RegistrationLink();
				System.Threading.Thread.Sleep(250);
			}

			// Closes on every path, including when the user answers No or Cancel.
			this.Close();
		}

		private void btnCancleRegistration_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnApplyRegCode_Click(object sender, EventArgs e)
		{
			VerifyAndReport();
		}

		/// <summary>
		/// The local msg, caption and RegCode shadow the fields of the same name, so the messages
		/// built here never change the fields used by btnRequestRegCode_Click.
		/// </summary>
		private void VerifyAndReport()
		{
			string msg = string.Empty;
			string caption = string.Empty;
			string RegCode = string.Empty;

			// The code is built as number, '-', check part, e.g. "12345" and "67" give "12345-67",
			// the form that VerifyRegCode checks and that is saved.
			RegCode = tbxRegCodeNummer.Text;
			RegCode += "-";
			RegCode += tbxRegCodeVerify.Text;

			// A false result takes the error path and leaves A.RegCode, the file and A.IsRegistred
			// unchanged.
			if (!MISC.RegCodeFunctions.VerifyRegCode(RegCode))
			{
				msg = string.Empty;
				msg = "Der eingegebene Registrierungs-Code ist ungültig!\r\n" +
						  "Bitte prüfen Sie die Eingabe!\r\n"+
						  "Fordern Sie ggf. einen neuen Registrierungs-Code an.";

				caption = "Registrierungs-Code ungültig";

				// The message box is modal, so the placeholders are set only after the user closes
				// it.
				MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			
				// Placeholders replace the rejected input, so the user cannot apply the same code
				// again without retyping it.
				tbxRegCodeNummer.Text = "-----";
				tbxRegCodeVerify.Text = "--";
				btnRequestRegCode.Select();

			}
			else
			{
				A.RegCode = RegCode;
				// Trimmed before saving, so the saved code and A.RegCode are the same string.
				A.RegCode = A.RegCode.Trim();

				// The code is written to file before IsRegistred is set, so the flag is only set
				// after the save call returns.
				MISC.RegCodeFunctions.RegCodeSaveToFile(A.RegCode);
				A.IsRegistred = true;

				msg = string.Empty;
				msg = "Der eingegebene Registrierungs-Code wurde akzeptiert.\r\n" +
						"Sie können sich den Registrierungs-Code unter\r\n" +
						"\"Hilfe--> Registrierung --> Registrierungs-Code eingeben /anzeigen\"\r\n anzeigen lassen.";

				caption = "Registrierungs-Code akzeptiert";

				MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

				// Closes only on success; after a rejected code the dialog stays open for another
				// try.
				this.Close();
			}

		}


		private void btnFromClipboard_Click(object sender, EventArgs e)
		{
			ReadRegCodeFromClipboard();
		}

		/// <summary>
		/// Example: a trimmed clipboard text "12345-67" whose length equals that of
		/// A.DefaultRegCode fills the boxes with "12345" and "67"; text of another length or
		/// without a '-' shows a warning instead.
		/// </summary>
		private void ReadRegCodeFromClipboard()
		{

			string strClipboard = string.Empty;

			if (Clipboard.ContainsText())
			{
				strClipboard = Clipboard.GetText();
				// Trimming first lets a copied code with surrounding spaces or a trailing line
				// break pass the length check.
				strClipboard = strClipboard.Trim();

				// Only the total length and the presence of a '-' are checked, not where the '-'
				// is. Split keeps only the first two parts, and any error is left for
				// VerifyRegCode when the code is applied.
				if (strClipboard.Length == A.DefaultRegCode.Length && strClipboard.Contains("-"))
				{
					string[] StrArr;
					StrArr = strClipboard.Split ("-".ToCharArray());
					tbxRegCodeNummer.Text = StrArr[0];
					tbxRegCodeVerify.Text = StrArr[1];
					// Repaints the form at once, so the pasted values show before the handler
					// returns.
					this.Update();
				}
				else
				{
					// The form is TopMost, so it is hidden while the warning shows and does not
					// cover the message box.
					this.Hide();
					MessageBox.Show("Ungültiger Text in der Zwischenablage!\r\n" +
						"Invalid text in clipboard!\r\n\r\n" + strClipboard,
						"Ungültiger Text/ Invalid text",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				this.Hide();
				
				MessageBox.Show("Kein Text in der Zwischenablage!\r\n" +
					"No text in clipboard!",
					"Kein Text/ No text",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Shows the form again on every path, including the one that did not hide it.
			this.Show();
		}


		/// <summary>
		/// Looks up localized captions by numeric id; the information label joins two texts with a
		/// blank line between them.
		/// </summary>
		private void SetzeTexte()
		{
			// frmRegCodeInsert:
			this.Text = Sprache_nccad.TexteNccad.GetText(10593);
			gbxInformation.Text = Sprache_nccad.TexteNccad.GetText(10594);

			label2.Text = Sprache_nccad.TexteNccad.GetText(10590);

			btnFromClipboard.Text = Sprache_nccad.TexteNccad.GetText(10596);
			btnApplyRegCode.Text = Sprache_nccad.TexteNccad.GetText(10597);
			btnRequestRegCode.Text = Sprache_nccad.TexteNccad.GetText(10598);
			btnCancleRegistration.Text = Sprache_nccad.TexteNccad.GetText(10599);

			lblInformation.Text = Sprache_nccad.TexteNccad.GetText(10600);
			lblInformation.Text += "\r\n\r\n" + Sprache_nccad.TexteNccad.GetText(10601);
		}


	}}
