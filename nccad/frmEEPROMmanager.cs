/*
 * Writes and reads three EEPROM version values on the controller through the OutCOM instance held
 * by frmMaster. No values are passed as arguments; both directions go through the shared DAT.A
 * fields. Set fills DAT.A from the two text boxes and then calls SetEEPROMversion, and Get calls
 * GetEEPROMversion and then copies DAT.A into the labels. Both paths report failures through the
 * ErrorCode field. Leaving the version box prefills the verify box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OUTM;

namespace nccad
{
	public class frmEEPROMmanager : Form
	{
		//--- Windows-Formular-Designer-Dinge ---------
		private Button btnSetEEPROMversion;
		private Button btnGetEEPROMversion;
		private Label lblEEPROMversionId;
		private Label lblEEPROMversion;
		private Label lblEEPROMversionVerify;
		private Label lblEEPROMversionVerify_getValue;
		private Label lblEEPROMversion_getValue;
		private Label lblEEPROMversionId_getValue;
		private CheckBox cbxShowHex;
		private TextBox tbxEEPROMversion_setValue;
		private TextBox tbxEEPROMversionVerify_setValue;
		private System.ComponentModel.IContainer components = null;

		//--- Zugriff Datenmodule ------
		OUTM.OutCOM myOutCOM = frmMaster.myOutCOM;

		//--- Variable ------
		private int ErrorCode;                              // DLL-Return, 0 = keine Fehler

		//--- Konstruktor ------
		public frmEEPROMmanager()
		{
			InitializeComponent();
		}

		// ***** Start *********************************************************
		private void frmEEPROMmanager_Load(object sender, EventArgs e)
		{

		}

		private void btnSetEEPROMversion_Click(object sender, EventArgs e)
		{
			SetzeEEPROM_Version();
		}

		// ***** Set EEPROM-Version ************************************
		private void SetzeEEPROM_Version()
		{
			int myInt = 0;

			//---------------------------------------------
			//-- Rückführung auf Ausgangswerte -------------
			//---------------------------------------------
			DAT.A.EEPROMversId = 255;
			// Each Set starts again from these fixed bases, so repeated clicks do not add up.
			// Entering 3 for the version stores 23043.
			DAT.A.EEPROMversion = 23040;
			DAT.A.EEPROMversionVerify = 42240;

			// Empty or non-numeric text ends here, before anything is sent to the controller.
			if (!int.TryParse(tbxEEPROMversion_setValue.Text, out myInt)) return;
			// If the verify text then fails to parse, DAT.A keeps the reset bases plus this
			// version offset, even though nothing is sent.
			DAT.A.EEPROMversion += myInt;

			if (!int.TryParse(tbxEEPROMversionVerify_setValue.Text, out myInt)) return;
			DAT.A.EEPROMversionVerify += myInt;

			// The call takes its values from DAT.A, so all three fields must be set before it. The
			// ID goes out as 255 on every Set.
			myOutCOM.SetEEPROMversion(out ErrorCode);
			// On failure the text boxes and DAT.A keep what was entered, so Set can simply be
			// pressed again.
			if (ErrorCode != 0) MessageBox.Show("Fehler aufgetreten: \r\n" + ErrorCode, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		// ***** Get EEPROM-Version ************************************
		private void btnGetEEPROMversion_Click(object sender, EventArgs e)
		{
			HoleEEPROM_Version();
		}

		// ***** Get EEPROM-Version ************************************
		private void HoleEEPROM_Version()
		{
			// ErrorCode is overwritten by each controller call, so it only ever describes the
			// latest Set or Get.
			myOutCOM.GetEEPROMversion(out ErrorCode);

			// The labels change only on success. On an error the previous values stay and the code
			// is shown.
			if (ErrorCode == 0)
			{
				if (cbxShowHex.Checked) {
					// X02 pads to at least two hex digits, so 10 shows as 0x0A, and wider values
					// print more digits. The checkbox is read only here, so toggling it needs
					// another Get.
					lblEEPROMversionId_getValue.Text = "0x" + String.Format("{0:X02}", DAT.A.EEPROMversId);
					lblEEPROMversion_getValue.Text = "0x" + String.Format("{0:X02}", DAT.A.EEPROMversion);
					lblEEPROMversionVerify_getValue.Text = "0x" + String.Format("{0:X02}", DAT.A.EEPROMversionVerify);
				} else {
					lblEEPROMversionId_getValue.Text = DAT.A.EEPROMversId.ToString();
					lblEEPROMversion_getValue.Text = DAT.A.EEPROMversion.ToString();
					lblEEPROMversionVerify_getValue.Text = DAT.A.EEPROMversionVerify.ToString();
				}
			} else {
				MessageBox.Show("Fehler aufgetreten: \r\n" + ErrorCode, "Sorry", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// ***** blur von tbxEEPROMversion_setValue ************************************
		private void tbxEEPROMversion_setValue_Leave(object sender, EventArgs e)
		{
			int myInt = 0;
			if (!int.TryParse(tbxEEPROMversion_setValue.Text, out myInt)) return;
			// Fills the verify box with 255 minus the version, e.g. 3 gives 252. This runs only
			// when focus leaves the version box, so a later edit of the verify box stands.
			myInt = 255 - myInt;
			tbxEEPROMversionVerify_setValue.Text = myInt.ToString();
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, not on the
			// finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Hooks up the two Click handlers, the Leave handler of the version box and the Load
		/// handler. The checkbox and the verify box get no events.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSetEEPROMversion = new System.Windows.Forms.Button();
			this.btnGetEEPROMversion = new System.Windows.Forms.Button();
			this.lblEEPROMversionId = new System.Windows.Forms.Label();
			this.lblEEPROMversion = new System.Windows.Forms.Label();
			this.lblEEPROMversionVerify = new System.Windows.Forms.Label();
			this.lblEEPROMversionVerify_getValue = new System.Windows.Forms.Label();
			this.lblEEPROMversion_getValue = new System.Windows.Forms.Label();
			this.lblEEPROMversionId_getValue = new System.Windows.Forms.Label();
			this.cbxShowHex = new System.Windows.Forms.CheckBox();
			this.tbxEEPROMversion_setValue = new System.Windows.Forms.TextBox();
			this.tbxEEPROMversionVerify_setValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnSetEEPROMversion
			// 
			this.btnSetEEPROMversion.Location = new System.Drawing.Point(12, 253);
			this.btnSetEEPROMversion.Name = "btnSetEEPROMversion";
			this.btnSetEEPROMversion.Size = new System.Drawing.Size(124, 50);
			this.btnSetEEPROMversion.TabIndex = 0;
			this.btnSetEEPROMversion.Text = "Set EEPROM-Version";
			this.btnSetEEPROMversion.UseVisualStyleBackColor = true;
			this.btnSetEEPROMversion.Click += new System.EventHandler(this.btnSetEEPROMversion_Click);
			// 
			// btnGetEEPROMversion
			// 
			this.btnGetEEPROMversion.Location = new System.Drawing.Point(289, 253);
			this.btnGetEEPROMversion.Name = "btnGetEEPROMversion";
			this.btnGetEEPROMversion.Size = new System.Drawing.Size(124, 50);
			this.btnGetEEPROMversion.TabIndex = 1;
			this.btnGetEEPROMversion.Text = "Get EEPROM-Version";
			this.btnGetEEPROMversion.UseVisualStyleBackColor = true;
			this.btnGetEEPROMversion.Click += new System.EventHandler(this.btnGetEEPROMversion_Click);
			// 
			// lblEEPROMversionId
			// 
			this.lblEEPROMversionId.Location = new System.Drawing.Point(15, 38);
			this.lblEEPROMversionId.Name = "lblEEPROMversionId";
			this.lblEEPROMversionId.Size = new System.Drawing.Size(131, 23);
			this.lblEEPROMversionId.TabIndex = 2;
			this.lblEEPROMversionId.Text = "EEPROM-Version-ID:";
			this.lblEEPROMversionId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEEPROMversion
			// 
			this.lblEEPROMversion.Location = new System.Drawing.Point(15, 85);
			this.lblEEPROMversion.Name = "lblEEPROMversion";
			this.lblEEPROMversion.Size = new System.Drawing.Size(131, 23);
			this.lblEEPROMversion.TabIndex = 3;
			this.lblEEPROMversion.Text = "EEPROM-Version:";
			this.lblEEPROMversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEEPROMversionVerify
			// 
			this.lblEEPROMversionVerify.Location = new System.Drawing.Point(15, 129);
			this.lblEEPROMversionVerify.Name = "lblEEPROMversionVerify";
			this.lblEEPROMversionVerify.Size = new System.Drawing.Size(131, 23);
			this.lblEEPROMversionVerify.TabIndex = 4;
			this.lblEEPROMversionVerify.Text = "EEPROM-Version-Verify:";
			this.lblEEPROMversionVerify.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEEPROMversionVerify_getValue
			// 
			this.lblEEPROMversionVerify_getValue.BackColor = System.Drawing.Color.White;
			this.lblEEPROMversionVerify_getValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEEPROMversionVerify_getValue.Location = new System.Drawing.Point(337, 129);
			this.lblEEPROMversionVerify_getValue.Name = "lblEEPROMversionVerify_getValue";
			this.lblEEPROMversionVerify_getValue.Size = new System.Drawing.Size(80, 23);
			this.lblEEPROMversionVerify_getValue.TabIndex = 7;
			this.lblEEPROMversionVerify_getValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEEPROMversion_getValue
			// 
			this.lblEEPROMversion_getValue.BackColor = System.Drawing.Color.White;
			this.lblEEPROMversion_getValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEEPROMversion_getValue.Location = new System.Drawing.Point(337, 85);
			this.lblEEPROMversion_getValue.Name = "lblEEPROMversion_getValue";
			this.lblEEPROMversion_getValue.Size = new System.Drawing.Size(80, 23);
			this.lblEEPROMversion_getValue.TabIndex = 6;
			this.lblEEPROMversion_getValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEEPROMversionId_getValue
			// 
			this.lblEEPROMversionId_getValue.BackColor = System.Drawing.Color.White;
			this.lblEEPROMversionId_getValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblEEPROMversionId_getValue.Location = new System.Drawing.Point(337, 38);
			this.lblEEPROMversionId_getValue.Name = "lblEEPROMversionId_getValue";
			this.lblEEPROMversionId_getValue.Size = new System.Drawing.Size(80, 23);
			this.lblEEPROMversionId_getValue.TabIndex = 5;
			this.lblEEPROMversionId_getValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxShowHex
			// 
			this.cbxShowHex.Location = new System.Drawing.Point(292, 165);
			this.cbxShowHex.Name = "cbxShowHex";
			this.cbxShowHex.Size = new System.Drawing.Size(125, 24);
			this.cbxShowHex.TabIndex = 8;
			this.cbxShowHex.Text = "Hex-Werte anzeigen";
			this.cbxShowHex.UseVisualStyleBackColor = true;
			// 
			// tbxEEPROMversion_setValue
			// 
			this.tbxEEPROMversion_setValue.Location = new System.Drawing.Point(162, 86);
			this.tbxEEPROMversion_setValue.Name = "tbxEEPROMversion_setValue";
			this.tbxEEPROMversion_setValue.Size = new System.Drawing.Size(80, 20);
			this.tbxEEPROMversion_setValue.TabIndex = 11;
			this.tbxEEPROMversion_setValue.Leave += new System.EventHandler(this.tbxEEPROMversion_setValue_Leave);
			// 
			// tbxEEPROMversionVerify_setValue
			// 
			this.tbxEEPROMversionVerify_setValue.Location = new System.Drawing.Point(162, 130);
			this.tbxEEPROMversionVerify_setValue.Name = "tbxEEPROMversionVerify_setValue";
			this.tbxEEPROMversionVerify_setValue.Size = new System.Drawing.Size(80, 20);
			this.tbxEEPROMversionVerify_setValue.TabIndex = 12;
			// 
			// frmEEPROMmanager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(425, 315);
			this.Controls.Add(this.tbxEEPROMversionVerify_setValue);
			this.Controls.Add(this.tbxEEPROMversion_setValue);
			this.Controls.Add(this.cbxShowHex);
			this.Controls.Add(this.lblEEPROMversionVerify_getValue);
			this.Controls.Add(this.lblEEPROMversion_getValue);
			this.Controls.Add(this.lblEEPROMversionId_getValue);
			this.Controls.Add(this.lblEEPROMversionVerify);
			this.Controls.Add(this.lblEEPROMversion);
			this.Controls.Add(this.lblEEPROMversionId);
			this.Controls.Add(this.btnGetEEPROMversion);
			this.Controls.Add(this.btnSetEEPROMversion);
			this.Name = "frmEEPROMmanager";
			this.Text = "frmEEPROMmanager";
			this.Load += new System.EventHandler(this.frmEEPROMmanager_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
