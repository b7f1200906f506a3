/*
 * Service dialog for the U axis that sends brake, servo and controller-setting commands through
 * myOutCOM. Senden turns the checked radio button into a number from 1 to 4 and sends it after a
 * service command, then waits for two reply codes. The "nur Bremse" buttons only switch the brake.
 * The Mode2 pair also switch the servo, guarded by the global flag DAT.A.ServoAusUAchse, which the
 * rest of the program shares. Because ControlBox is off, Abbrechen is the form's only close
 * button.
 */
using System;
using System.Windows.Forms;

namespace nccad
{

	public class frmHPUServiceBremse : Form
	{
		private OUTM.OutCOM myOutCOM;
		private GroupBox gbxRegler;
		private Button button1;
		private RadioButton rbtnReg1;
		private RadioButton rbtnReg3;
		private RadioButton rbtnReg2;
		private RadioButton rbtnReg4;
		private GroupBox gbxMode1;
		private Button btnBremseAusMode1;
		private Button btnBremseAnMode1;
		private GroupBox gbxMode2;
		private Button btnBremseAusMode2;
		/// <summary>
		/// Labelled "Bremse An" inside gbxMode2; its Click goes to btnBremseAnMode2_Click.
		/// </summary>
		private Button button2;
		private Button btnAbbrechen;
		private System.ComponentModel.IContainer components = null;

		public frmHPUServiceBremse()
		{
			InitializeComponent();
		}

		// ------------------------------------------------------------------------------

		/* Service-Befehl mit Reglernummer an Out senden */
		private void button1_Click(object sender, EventArgs e)
		{
			// Stays 0 when no radio button is checked, and 0 is then sent as the controller
			// number.
			int regler = 0;
			int result = 0;
			if (rbtnReg1.Checked == true) regler = 1;
			if (rbtnReg2.Checked == true) regler = 2;
			if (rbtnReg3.Checked == true) regler = 3;
			if (rbtnReg4.Checked == true) regler = 4;
			// Each step runs only while result is still 0, so the first failure ends the exchange
			// without a message.
			myOutCOM.SendBef(101, 22, out result, 1000);
			// Each of the following steps runs only if the step before it left result at 0.
			if (result == 0)
			{
				myOutCOM.SendByte(regler, out result); /* Reglernummer senden */
				if (result == 0)
				{
					myOutCOM.WaitCode(6, out result);  /* Service-Befehl ok */
					// Code 5 is awaited only after code 6 came back with result 0.
					if (result == 0) myOutCOM.WaitCode(5, out result);
				}
			}
		}

		private void btnBremseAnMode2_Click(object sender, EventArgs e)
		{
			// Bremse an
			int ueberlastBefehl = 0;
			// The brake is applied before the servo is switched off; the same ueberlastBefehl
			// variable is then passed by ref to the servo call.
			myOutCOM.UBremseAnAus(1, ref ueberlastBefehl);

			//Servo Aus
			if (DAT.A.ServoAusUAchse == 0)
			{
				// Only when ServoAusUAchse is 0; setting it to -1 keeps a repeated click from
				// sending servo-off again.
				myOutCOM.UServoAnAus(0, ref ueberlastBefehl);
				DAT.A.ServoAusUAchse = -1;
			}
		}

		private void btnBremseAusMode2_Click(object sender, EventArgs e)
		{
			// Bremse aus
			int ueberlastBefehl = 0;
			// The reverse order of Mode2 An: the brake is released first, then the servo is
			// switched on.
			myOutCOM.UBremseAnAus(0, ref ueberlastBefehl); //Bremse aus

			//Servo An
			if (DAT.A.ServoAusUAchse != 0)
			{
				// Only when the servo is marked off, so servo-on is not sent twice; the flag
				// returns to 0 before WarteNachServoAn.
				myOutCOM.UServoAnAus(1, ref ueberlastBefehl);
				DAT.A.ServoAusUAchse = 0;
				myOutCOM.WarteNachServoAn();
			}
		}

		/// <summary>
		/// Mode1 handlers send only the brake state: 1 for on, 0 for off.
		/// </summary>
		private void btnBremseAnMode1_Click(object sender, EventArgs e)
		{
			int ueberlastBefehl = 0;
			// Brake only; ServoAusUAchse is left untouched, unlike Mode2.
			myOutCOM.UBremseAnAus(1, ref ueberlastBefehl);//Bremse an
		}

		private void btnBremseAusMode1_Click(object sender, EventArgs e)
		{
			int ueberlastBefehl = 0;
			myOutCOM.UBremseAnAus(0, ref ueberlastBefehl);//Bremse aus
		}

		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			// With ControlBox set to false, this button is the way to close the form.
			Close();
		}

		// ------------------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires button2 to the Mode2 brake-on handler and the other buttons to their own handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxRegler = new GroupBox();
			this.rbtnReg4 = new RadioButton();
			this.rbtnReg3 = new RadioButton();
			this.rbtnReg2 = new RadioButton();
			this.rbtnReg1 = new RadioButton();
			this.button1 = new Button();
			this.gbxMode1 = new GroupBox();
			this.btnBremseAusMode1 = new Button();
			this.btnBremseAnMode1 = new Button();
			this.gbxMode2 = new GroupBox();
			this.btnBremseAusMode2 = new Button();
			this.button2 = new Button();
			this.btnAbbrechen = new Button();
			this.gbxRegler.SuspendLayout();
			this.gbxMode1.SuspendLayout();
			this.gbxMode2.SuspendLayout();
			this.SuspendLayout();
			// gbxRegler
			this.gbxRegler.Controls.Add(this.rbtnReg4);
			this.gbxRegler.Controls.Add(this.rbtnReg3);
			this.gbxRegler.Controls.Add(this.rbtnReg2);
			this.gbxRegler.Controls.Add(this.rbtnReg1);
			this.gbxRegler.Controls.Add(this.button1);
			this.gbxRegler.Location = new System.Drawing.Point(6, 14);
			this.gbxRegler.Name = "gbxRegler";
			this.gbxRegler.Size = new System.Drawing.Size(337, 148);
			this.gbxRegler.TabIndex = 0;
			this.gbxRegler.TabStop = false;
			this.gbxRegler.Text = "Reglerverhalten";
			// rbtnReg4
			this.rbtnReg4.AutoSize = true;
			this.rbtnReg4.Location = new System.Drawing.Point(234, 66);
			this.rbtnReg4.Name = "rbtnReg4";
			this.rbtnReg4.Size = new System.Drawing.Size(88, 17);
			this.rbtnReg4.TabIndex = 5;
			this.rbtnReg4.TabStop = true;
			this.rbtnReg4.Text = "hart, langsam";
			this.rbtnReg4.UseVisualStyleBackColor = true;
			// rbtnReg3
			this.rbtnReg3.AutoSize = true;
			this.rbtnReg3.Location = new System.Drawing.Point(36, 66);
			this.rbtnReg3.Name = "rbtnReg3";
			this.rbtnReg3.Size = new System.Drawing.Size(82, 17);
			this.rbtnReg3.TabIndex = 4;
			this.rbtnReg3.TabStop = true;
			this.rbtnReg3.Text = "hart, schnell";
			this.rbtnReg3.UseVisualStyleBackColor = true;
			// rbtnReg2
			this.rbtnReg2.AutoSize = true;
			this.rbtnReg2.Location = new System.Drawing.Point(234, 31);
			this.rbtnReg2.Name = "rbtnReg2";
			this.rbtnReg2.Size = new System.Drawing.Size(92, 17);
			this.rbtnReg2.TabIndex = 3;
			this.rbtnReg2.TabStop = true;
			this.rbtnReg2.Text = "weich, schnell";
			this.rbtnReg2.UseVisualStyleBackColor = true;
			// rbtnReg1
			this.rbtnReg1.AutoSize = true;
			this.rbtnReg1.Location = new System.Drawing.Point(36, 31);
			this.rbtnReg1.Name = "rbtnReg1";
			this.rbtnReg1.Size = new System.Drawing.Size(98, 17);
			this.rbtnReg1.TabIndex = 2;
			this.rbtnReg1.TabStop = true;
			this.rbtnReg1.Text = "weich, langsam";
			this.rbtnReg1.UseVisualStyleBackColor = true;
			// button1
			this.button1.Location = new System.Drawing.Point(115, 111);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(116, 31);
			this.button1.TabIndex = 0;
			this.button1.Text = "Senden";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// gbxMode1
			this.gbxMode1.Controls.Add(this.btnBremseAusMode1);
			this.gbxMode1.Controls.Add(this.btnBremseAnMode1);
			this.gbxMode1.Location = new System.Drawing.Point(13, 177);
			this.gbxMode1.Name = "gbxMode1";
			this.gbxMode1.Size = new System.Drawing.Size(329, 127);
			this.gbxMode1.TabIndex = 1;
			this.gbxMode1.TabStop = false;
			this.gbxMode1.Text = "nur Bremse";
			// btnBremseAusMode1
			this.btnBremseAusMode1.Location = new System.Drawing.Point(177, 35);
			this.btnBremseAusMode1.Name = "btnBremseAusMode1";
			this.btnBremseAusMode1.Size = new System.Drawing.Size(119, 44);
			this.btnBremseAusMode1.TabIndex = 2;
			this.btnBremseAusMode1.Text = "Bremse Aus";
			this.btnBremseAusMode1.UseVisualStyleBackColor = true;
			this.btnBremseAusMode1.Click += new EventHandler(this.btnBremseAusMode1_Click);
			// btnBremseAnMode1
			this.btnBremseAnMode1.Location = new System.Drawing.Point(29, 35);
			this.btnBremseAnMode1.Name = "btnBremseAnMode1";
			this.btnBremseAnMode1.Size = new System.Drawing.Size(119, 44);
			this.btnBremseAnMode1.TabIndex = 0;
			this.btnBremseAnMode1.Text = "Bremse An";
			this.btnBremseAnMode1.UseVisualStyleBackColor = true;
			this.btnBremseAnMode1.Click += new EventHandler(this.btnBremseAnMode1_Click);
			// gbxMode2
			this.gbxMode2.Controls.Add(this.btnBremseAusMode2);
			this.gbxMode2.Controls.Add(this.button2);
			this.gbxMode2.Location = new System.Drawing.Point(15, 327);
			this.gbxMode2.Name = "gbxMode2";
			this.gbxMode2.Size = new System.Drawing.Size(329, 116);
			this.gbxMode2.TabIndex = 2;
			this.gbxMode2.TabStop = false;
			this.gbxMode2.Text = "Bremse und Servo an/aus";
			// btnBremseAusMode2
			this.btnBremseAusMode2.Location = new System.Drawing.Point(175, 34);
			this.btnBremseAusMode2.Name = "btnBremseAusMode2";
			this.btnBremseAusMode2.Size = new System.Drawing.Size(119, 44);
			this.btnBremseAusMode2.TabIndex = 3;
			this.btnBremseAusMode2.Text = "Bremse Aus";
			this.btnBremseAusMode2.UseVisualStyleBackColor = true;
			this.btnBremseAusMode2.Click += new EventHandler(this.btnBremseAusMode2_Click);
			// button2
			this.button2.Location = new System.Drawing.Point(27, 34);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(119, 44);
			this.button2.TabIndex = 1;
			this.button2.Text = "Bremse An";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.btnBremseAnMode2_Click);
			// btnAbbrechen
			this.btnAbbrechen.Location = new System.Drawing.Point(118, 476);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(119, 44);
			this.btnAbbrechen.TabIndex = 4;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
			// frmHPUServiceBremse
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(356, 551);
			this.ControlBox = false;
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.gbxMode2);
			this.Controls.Add(this.gbxMode1);
			this.Controls.Add(this.gbxRegler);
			this.Name = "frmHPUServiceBremse";
			this.Text = "Service High Power U-Achse";
			this.gbxRegler.ResumeLayout(false);
			this.gbxRegler.PerformLayout();
			this.gbxMode1.ResumeLayout(false);
			this.gbxMode2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
