/*
 * A test dialog for heater 1 that sends commands over the connection borrowed from the main form
 * and shows the values read back. Button handlers set parameters, switch the heater on with a
 * setpoint, switch it off or fetch current values, and a 500 ms timer repeats the fetch once
 * started. Each button handler that sends a command clears abfrageErlaubt before its call and sets
 * it back afterwards, and the timer tick checks that flag before it polls. The parameter fields
 * start from DAT.A.HzStatus1 and are written back there only after a successful set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
	public class frmHzTest: System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbxOverrideFaktor1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbxToleranz1;
		private System.Windows.Forms.Button btnHzSetzeParameter;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbxHysterese1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnHzAus;
		private System.Windows.Forms.Button btnHzEinSetzeSollwert;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox tbxSollwert1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbxSollwertOverridden1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbxSollwertAktuell1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbxOverride1;
		private System.Windows.Forms.Button btnHoleWerte;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbxIstwert1;
		private System.Windows.Forms.Timer tmrHeizung;
		private System.Windows.Forms.Button btnTimerStart;
		private System.Windows.Forms.Button btnTimerStopp;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbxTempHotpoint1;
		
		/// <summary>
		/// Disposing components also disposes tmrHeizung, because the timer was created with that
		/// container in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (!(components == null)))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Vom Windows Form Designer generierter Code
		
		//Diese Methode ist für die Unterstützung des Designer nicht nicht verändern.
		//Benutzen Sie zum Ändern der Methode den Quellcode-Editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbxOverrideFaktor1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbxToleranz1 = new System.Windows.Forms.TextBox();
			this.btnHzSetzeParameter = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbxHysterese1 = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnHzAus = new System.Windows.Forms.Button();
			this.btnHzEinSetzeSollwert = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.tbxSollwert1 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnTimerStopp = new System.Windows.Forms.Button();
			this.btnTimerStart = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.tbxSollwertOverridden1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbxSollwertAktuell1 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbxOverride1 = new System.Windows.Forms.TextBox();
			this.btnHoleWerte = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.tbxIstwert1 = new System.Windows.Forms.TextBox();
			this.tmrHeizung = new System.Windows.Forms.Timer(this.components);
			this.label8 = new System.Windows.Forms.Label();
			this.tbxTempHotpoint1 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.tbxTempHotpoint1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.tbxOverrideFaktor1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.tbxToleranz1);
			this.groupBox1.Controls.Add(this.btnHzSetzeParameter);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tbxHysterese1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(345, 119);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Parameter";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "Override-Faktor [%] :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxOverrideFaktor1
			// 
			this.tbxOverrideFaktor1.Location = new System.Drawing.Point(144, 60);
			this.tbxOverrideFaktor1.Name = "tbxOverrideFaktor1";
			this.tbxOverrideFaktor1.Size = new System.Drawing.Size(74, 20);
			this.tbxOverrideFaktor1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "Toleranz :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxToleranz1
			// 
			this.tbxToleranz1.Location = new System.Drawing.Point(144, 40);
			this.tbxToleranz1.Name = "tbxToleranz1";
			this.tbxToleranz1.Size = new System.Drawing.Size(74, 20);
			this.tbxToleranz1.TabIndex = 1;
			// 
			// btnHzSetzeParameter
			// 
			this.btnHzSetzeParameter.Location = new System.Drawing.Point(245, 20);
			this.btnHzSetzeParameter.Name = "btnHzSetzeParameter";
			this.btnHzSetzeParameter.Size = new System.Drawing.Size(78, 60);
			this.btnHzSetzeParameter.TabIndex = 8;
			this.btnHzSetzeParameter.Text = "Setze Parameter";
			this.btnHzSetzeParameter.UseVisualStyleBackColor = true;
			this.btnHzSetzeParameter.Click += new System.EventHandler(this.btnHzSetzeParameter_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Hysterese :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxHysterese1
			// 
			this.tbxHysterese1.Location = new System.Drawing.Point(144, 20);
			this.tbxHysterese1.Name = "tbxHysterese1";
			this.tbxHysterese1.Size = new System.Drawing.Size(74, 20);
			this.tbxHysterese1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnHzAus);
			this.groupBox2.Controls.Add(this.btnHzEinSetzeSollwert);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.tbxSollwert1);
			this.groupBox2.Location = new System.Drawing.Point(12, 134);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(345, 76);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "SOLL-Wert, EIN/AUS";
			// 
			// btnHzAus
			// 
			this.btnHzAus.Location = new System.Drawing.Point(245, 48);
			this.btnHzAus.Name = "btnHzAus";
			this.btnHzAus.Size = new System.Drawing.Size(78, 20);
			this.btnHzAus.TabIndex = 10;
			this.btnHzAus.Text = "Hz 1 AUS";
			this.btnHzAus.UseVisualStyleBackColor = true;
			this.btnHzAus.Click += new System.EventHandler(this.btnHzAus_Click);
			// 
			// btnHzEinSetzeSollwert
			// 
			this.btnHzEinSetzeSollwert.Location = new System.Drawing.Point(245, 22);
			this.btnHzEinSetzeSollwert.Name = "btnHzEinSetzeSollwert";
			this.btnHzEinSetzeSollwert.Size = new System.Drawing.Size(78, 20);
			this.btnHzEinSetzeSollwert.TabIndex = 9;
			this.btnHzEinSetzeSollwert.Text = "Hz 1 EIN";
			this.btnHzEinSetzeSollwert.UseVisualStyleBackColor = true;
			this.btnHzEinSetzeSollwert.Click += new System.EventHandler(this.btnHzEinSetzeSollwert_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 22);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(130, 20);
			this.label12.TabIndex = 1;
			this.label12.Text = "Hz-SOLL-Wert [0 - 1023] :";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxSollwert1
			// 
			this.tbxSollwert1.Location = new System.Drawing.Point(144, 23);
			this.tbxSollwert1.Name = "tbxSollwert1";
			this.tbxSollwert1.Size = new System.Drawing.Size(74, 20);
			this.tbxSollwert1.TabIndex = 3;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnTimerStopp);
			this.groupBox3.Controls.Add(this.btnTimerStart);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.tbxSollwertOverridden1);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.tbxSollwertAktuell1);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.tbxOverride1);
			this.groupBox3.Controls.Add(this.btnHoleWerte);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.tbxIstwert1);
			this.groupBox3.Location = new System.Drawing.Point(12, 211);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(345, 139);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "IST-Werte";
			// 
			// btnTimerStopp
			// 
			this.btnTimerStopp.Location = new System.Drawing.Point(245, 100);
			this.btnTimerStopp.Name = "btnTimerStopp";
			this.btnTimerStopp.Size = new System.Drawing.Size(78, 33);
			this.btnTimerStopp.TabIndex = 13;
			this.btnTimerStopp.Text = "Timer Stopp";
			this.btnTimerStopp.UseVisualStyleBackColor = true;
			this.btnTimerStopp.Click += new System.EventHandler(this.btnTimerStopp_Click);
			// 
			// btnTimerStart
			// 
			this.btnTimerStart.Location = new System.Drawing.Point(245, 64);
			this.btnTimerStart.Name = "btnTimerStart";
			this.btnTimerStart.Size = new System.Drawing.Size(78, 33);
			this.btnTimerStart.TabIndex = 12;
			this.btnTimerStart.Text = "Timer Start";
			this.btnTimerStart.UseVisualStyleBackColor = true;
			this.btnTimerStart.Click += new System.EventHandler(this.btnTimerStart_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(130, 20);
			this.label4.TabIndex = 10;
			this.label4.Text = "Hz-SOLL-Wert, (or) :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxSollwertOverridden1
			// 
			this.tbxSollwertOverridden1.Location = new System.Drawing.Point(144, 108);
			this.tbxSollwertOverridden1.Name = "tbxSollwertOverridden1";
			this.tbxSollwertOverridden1.Size = new System.Drawing.Size(74, 20);
			this.tbxSollwertOverridden1.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 78);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(130, 20);
			this.label5.TabIndex = 8;
			this.label5.Text = "Hz-SOLL-Wert :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxSollwertAktuell1
			// 
			this.tbxSollwertAktuell1.Location = new System.Drawing.Point(144, 78);
			this.tbxSollwertAktuell1.Name = "tbxSollwertAktuell1";
			this.tbxSollwertAktuell1.Size = new System.Drawing.Size(74, 20);
			this.tbxSollwertAktuell1.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(130, 20);
			this.label6.TabIndex = 6;
			this.label6.Text = "Override :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxOverride1
			// 
			this.tbxOverride1.Location = new System.Drawing.Point(144, 48);
			this.tbxOverride1.Name = "tbxOverride1";
			this.tbxOverride1.Size = new System.Drawing.Size(74, 20);
			this.tbxOverride1.TabIndex = 5;
			// 
			// btnHoleWerte
			// 
			this.btnHoleWerte.Location = new System.Drawing.Point(245, 16);
			this.btnHoleWerte.Name = "btnHoleWerte";
			this.btnHoleWerte.Size = new System.Drawing.Size(78, 42);
			this.btnHoleWerte.TabIndex = 11;
			this.btnHoleWerte.Text = "Hole aktuelle Werte";
			this.btnHoleWerte.UseVisualStyleBackColor = true;
			this.btnHoleWerte.Click += new System.EventHandler(this.btnHoleWerte_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 18);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(130, 20);
			this.label7.TabIndex = 1;
			this.label7.Text = "Hz-IST-Wert :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxIstwert1
			// 
			this.tbxIstwert1.Location = new System.Drawing.Point(144, 18);
			this.tbxIstwert1.Name = "tbxIstwert1";
			this.tbxIstwert1.Size = new System.Drawing.Size(74, 20);
			this.tbxIstwert1.TabIndex = 4;
			// 
			// tmrHeizung
			// 
			this.tmrHeizung.Interval = 500;
			this.tmrHeizung.Tick += new System.EventHandler(this.tmrHeizung_Tick);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(7, 85);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(130, 20);
			this.label8.TabIndex = 10;
			this.label8.Text = "Temperatur-Hotpoint :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbxTempHotpoint1
			// 
			this.tbxTempHotpoint1.Location = new System.Drawing.Point(143, 83);
			this.tbxTempHotpoint1.Name = "tbxTempHotpoint1";
			this.tbxTempHotpoint1.Size = new System.Drawing.Size(74, 20);
			this.tbxTempHotpoint1.TabIndex = 9;
			// 
			// frmHzTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(369, 362);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmHzTest";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TEST-Heizung";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmHzTest_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		
		#endregion
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Shared by every command; each call overwrites it, so it reflects only the most recent
		/// call.
		/// </summary>
		private int ErrorCode = 0;
		/// <summary>
		/// The connection object belongs to the main form; this dialog only borrows it and never
		/// disposes it.
		/// </summary>
		private OUTM.OutCOM myOutCOM = nccad.frmMaster.myOutCOM;
		/// <summary>
		/// Converts between the text boxes and integers in both directions: IntInString0 for
		/// loading the fields, StringToInt32 for reading typed values.
		/// </summary>
		private KOSY_UTILS.StringUtils mySU = new KOSY_UTILS.StringUtils();
		/// <summary>
		/// False while a manual command is being sent; the timer skips its poll then.
		/// </summary>
		private bool abfrageErlaubt = true;

        public frmHzTest()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
		}

        private void frmHzTest_Load(object sender, System.EventArgs e)
        {
            // Fills the parameter fields from the last values stored in the shared status.
            tbxHysterese1.Text = mySU.IntInString0(DAT.A.HzStatus1.HzHystereseNccad);
            tbxToleranz1.Text = mySU.IntInString0(DAT.A.HzStatus1.HzToleranzNccad);
            tbxOverrideFaktor1.Text = mySU.IntInString0(DAT.A.HzStatus1.HzOverrideFaktorNccad);
            // The hotpoint temperature is loaded along with the three parameters because
            // SetzeParameterHeizung sends all four together and stores all four back.
            tbxTempHotpoint1.Text = mySU.IntInString0(DAT.A.HzStatus1.HzTemperaturHotpoint);
        }

        /// <summary>
        /// Uses the same DAT.A guard as the timer tick, but does not check abfrageErlaubt; clearing
        /// the flag here keeps a tick from starting a second fetch meanwhile.
        /// </summary>
        private void btnHoleWerte_Click(object sender, System.EventArgs e)
		{
			abfrageErlaubt = false;
			// Values are fetched only when intRichtung is 0 and intKosyPerBefehl is false;
			// otherwise the click leaves the display unchanged.
			if (DAT.A.intRichtung == 0 && !DAT.A.intKosyPerBefehl) TEST_ZeigeHzWerte();
			abfrageErlaubt = true;
		}
        /// <summary>
        /// Reads one block of values from the device and shows the four decoded numbers, or dashes
        /// when the call reports an error.
        /// </summary>
        private void TEST_ZeigeHzWerte()
        {
            string Anzeige = "";
            int[] werteArray;
            // Holds the four 16-bit values rebuilt from byte pairs, in the order IST, override,
            // SOLL, SOLL after override.
            int[] hzWerte = new int[4];
            int i;

            // The returned array is read only when ErrorCode is 0; on any other code every display
            // field shows dashes instead.
            werteArray = myOutCOM.HzHoleWerte(15, ref ErrorCode);
            if (ErrorCode == 0)
            {
                // For i = 2, entries 2 and 3 are combined into hzWerte[1].
                for (i = 1; i <= 4; i++)
                {
                    // Each value arrives as two array entries, high byte first; e.g. entries 3 and
                    // 232 give (3 << 8) | 232 = 1000. Four values need entries 0 to 7.
                    hzWerte[i - 1] = werteArray[i * 2 - 2] << 8;
                    hzWerte[i - 1] |= werteArray[i * 2 - 1];
                }
                // The array order fixes which box gets which value, so changing the order on the
                // device side shifts every box.
                tbxIstwert1.Text = hzWerte[0].ToString();
                tbxOverride1.Text = hzWerte[1].ToString();
                tbxSollwertAktuell1.Text = hzWerte[2].ToString();
                tbxSollwertOverridden1.Text = hzWerte[3].ToString();
            }
            else
            {
                Anzeige = "- - - - -";
                tbxIstwert1.Text = tbxOverride1.Text = tbxSollwertAktuell1.Text = tbxSollwertOverridden1.Text = Anzeige;
            }
            // Repaints right away so the new values show even while the UI thread is busy with the
            // next command.
            this.Update();
        }

        private void btnHzAus_Click(object sender, System.EventArgs e)
		{
			abfrageErlaubt = false;
			SchalteHeizungAus();
			abfrageErlaubt = true;
		}
        /// <summary>
        /// The 1 matches the "Hz 1" captions; the result is left only in ErrorCode and nothing is
        /// shown to the user.
        /// </summary>
        private void SchalteHeizungAus()
        {
            myOutCOM.HzHeizungAus(1, ref ErrorCode);
        }

        private void btnHzEinSetzeSollwert_Click(object sender, System.EventArgs e)
		{
			abfrageErlaubt = false;
			SchalteHeizungEin();
			abfrageErlaubt = true;
		}
        /// <summary>
        /// Reads the setpoint from its box and sends it with the switch-on command in a single
        /// call.
        /// </summary>
        private void SchalteHeizungEin()
        {
            int sollwert = 0;
            // The label gives 0 to 1023 as the range; the typed value is sent as parsed, with no
            // range check here.
            sollwert = mySU.StringToInt32(tbxSollwert1.Text);
            myOutCOM.HzHeizungEinSetzeSollwert(1, sollwert, out ErrorCode);
        }

        private void btnHzSetzeParameter_Click(object sender, System.EventArgs e)
		{
			abfrageErlaubt = false;
			SetzeParameterHeizung();
			abfrageErlaubt = true;
		}
        private void SetzeParameterHeizung()
        {
            // All four fields are parsed before the single send, so one call carries the whole
            // parameter set.
            int hysterese = mySU.StringToInt32(tbxHysterese1.Text);
            int toleranz = mySU.StringToInt32(tbxToleranz1.Text);
            int overrideFaktor = mySU.StringToInt32(tbxOverrideFaktor1.Text);
            int tempHotpoint = mySU.StringToInt32(tbxTempHotpoint1.Text);
            myOutCOM.HzSetzeParameterHeizung(1, hysterese, toleranz, overrideFaktor, tempHotpoint, out ErrorCode);
            // The new parameters are copied into the shared status only after the device reports
            // success, so the form's next load shows the last accepted values.
            if (ErrorCode == 0)
            {
                //in DAT-Datenstruktur übernehmen
                DAT.A.HzStatus1.HzHystereseNccad = hysterese;
                // Toleranz, override factor and hotpoint are stored together with the hysteresis,
                // so the shared status never holds a partial update from one call.
                DAT.A.HzStatus1.HzToleranzNccad = toleranz;
                DAT.A.HzStatus1.HzOverrideFaktorNccad = overrideFaktor;
                DAT.A.HzStatus1.HzTemperaturHotpoint = tempHotpoint;
            }
        }

        /// <summary>
        /// Fires every 500 ms once started, and keeps running until Timer Stopp is pressed or the
        /// form is disposed.
        /// </summary>
        private void tmrHeizung_Tick(object sender, System.EventArgs e)
		{
			// The flag is false while a button handler runs, so a tick never interleaves a poll
			// with a command already in progress.
			if (abfrageErlaubt)
			{
				if (DAT.A.intRichtung == 0 && !DAT.A.intKosyPerBefehl) TEST_ZeigeHzWerte();
			}
		}

        private void btnTimerStart_Click(object sender, System.EventArgs e)
        {
            // Calling Start while the timer already runs leaves it running; polling still depends
            // on abfrageErlaubt and the DAT.A guard in each tick.
            tmrHeizung.Start();
        }

        private void btnTimerStopp_Click(object sender, System.EventArgs e)
        {
            // Stopping leaves the last fetched values or dashes in the boxes until the next fetch.
            tmrHeizung.Stop();
        }

    }//End Class frmHzTest

}
