/*
 * A dialog that shows a large red status message while the TCP command handler runs. On Load it
 * hides the host-info and start/stop controls, shrinks the window and starts a one-shot timer
 * whose tick shows "Starte TCP-Mode" and calls frmMaster.myTcpHandler.HandleTcpCommands.
 * Ctrl+Shift+S clears DAT.A.CustSet.TCPmode, shows the hand-control form and closes the dialog.
 * Beenden ends hand operation and exits the application. GetHostInfo and PrintHostInfo write local
 * host details both to the console and to the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using KOSY_UTILS;

namespace nccad
{
	public class frmTcpDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Receives the out result of EndHandBetrieb; nothing in this class reads it.
		/// </summary>
		private int ErrorCode = 0;
		private System.Windows.Forms.Button btnHostInfo;
		private System.Windows.Forms.TextBox tbxTcpInfo;
		private System.Windows.Forms.Button btnBeenden;
		private System.Windows.Forms.Button btnStopTcpMode;
		private System.Windows.Forms.Button btnStartTcpMode;
		private System.Windows.Forms.Label lblTcpMeldung;
		private System.Windows.Forms.Timer tmrTHS;
		private System.ComponentModel.IContainer components = null;

		public frmTcpDialog()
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
            this.components = new System.ComponentModel.Container();
            this.btnHostInfo = new System.Windows.Forms.Button();
            this.tbxTcpInfo = new System.Windows.Forms.TextBox();
            this.btnBeenden = new System.Windows.Forms.Button();
            this.btnStopTcpMode = new System.Windows.Forms.Button();
            this.btnStartTcpMode = new System.Windows.Forms.Button();
            this.lblTcpMeldung = new System.Windows.Forms.Label();
            this.tmrTHS = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnHostInfo
            // 
            this.btnHostInfo.Location = new System.Drawing.Point(207, 272);
            this.btnHostInfo.Name = "btnHostInfo";
            this.btnHostInfo.Size = new System.Drawing.Size(75, 25);
            this.btnHostInfo.TabIndex = 0;
            this.btnHostInfo.Text = "Host-Info ausgeben ...";
            this.btnHostInfo.UseVisualStyleBackColor = true;
            this.btnHostInfo.Click += new System.EventHandler(this.btnHostInfo_Click);
            // 
            // tbxTcpInfo
            // 
            this.tbxTcpInfo.Location = new System.Drawing.Point(12, 184);
            this.tbxTcpInfo.Multiline = true;
            this.tbxTcpInfo.Name = "tbxTcpInfo";
            this.tbxTcpInfo.Size = new System.Drawing.Size(272, 82);
            this.tbxTcpInfo.TabIndex = 1;
            // 
            // btnBeenden
            // 
            this.btnBeenden.Location = new System.Drawing.Point(209, 145);
            this.btnBeenden.Name = "btnBeenden";
            this.btnBeenden.Size = new System.Drawing.Size(75, 25);
            this.btnBeenden.TabIndex = 2;
            this.btnBeenden.Text = "Beenden";
            this.btnBeenden.UseVisualStyleBackColor = true;
            this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
            // 
            // btnStopTcpMode
            // 
            this.btnStopTcpMode.Location = new System.Drawing.Point(113, 272);
            this.btnStopTcpMode.Name = "btnStopTcpMode";
            this.btnStopTcpMode.Size = new System.Drawing.Size(75, 75);
            this.btnStopTcpMode.TabIndex = 3;
            this.btnStopTcpMode.Text = "TCP-Mode stoppen";
            this.btnStopTcpMode.UseVisualStyleBackColor = true;
            this.btnStopTcpMode.Click += new System.EventHandler(this.btnStopTcpMode_Click);
            // 
            // btnStartTcpMode
            // 
            this.btnStartTcpMode.Location = new System.Drawing.Point(14, 272);
            this.btnStartTcpMode.Name = "btnStartTcpMode";
            this.btnStartTcpMode.Size = new System.Drawing.Size(75, 75);
            this.btnStartTcpMode.TabIndex = 4;
            this.btnStartTcpMode.Text = "TCP-Mode starten";
            this.btnStartTcpMode.UseVisualStyleBackColor = true;
            this.btnStartTcpMode.Click += new System.EventHandler(this.btnStartTcpMode_Click);
            // 
            // lblTcpMeldung
            // 
            this.lblTcpMeldung.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTcpMeldung.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTcpMeldung.ForeColor = System.Drawing.Color.Red;
            this.lblTcpMeldung.Location = new System.Drawing.Point(12, 9);
            this.lblTcpMeldung.Name = "lblTcpMeldung";
            this.lblTcpMeldung.Size = new System.Drawing.Size(272, 133);
            this.lblTcpMeldung.TabIndex = 5;
            this.lblTcpMeldung.Text = "TCP-Meldung";
            this.lblTcpMeldung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrTHS
            // 
            this.tmrTHS.Interval = 1000;
            this.tmrTHS.Tick += new System.EventHandler(this.tmrTHS_Tick);
            // 
            // frmTcpDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 359);
            this.ControlBox = false;
            this.Controls.Add(this.lblTcpMeldung);
            this.Controls.Add(this.btnStartTcpMode);
            this.Controls.Add(this.btnStopTcpMode);
            this.Controls.Add(this.btnBeenden);
            this.Controls.Add(this.tbxTcpInfo);
            this.Controls.Add(this.btnHostInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmTcpDialog";
            this.Text = "TCP-Dialog";
            this.Load += new System.EventHandler(this.frmTcpDialog_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmTcpDialog_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTcpDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Ends hand operation before closing the hand-control form, then closes this dialog;
		/// Application.Exit then stops the message loop for the whole program.
		/// </summary>
		private void btnBeenden_Click(object sender, System.EventArgs e)
		{
			frmMaster.myHSF.EndHandBetrieb(out ErrorCode);
			frmMaster.myHandSteuerung.Close();
			this.Close();
			Application.Exit();
		}


		private void _frmTcpDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.S:
					if ((e.Shift)&&(e.Control))			// beim Drücken von Shift-Control-S
					{
						DAT.A.CustSet.TCPmode = false;

						frmMaster.myHandSteuerung.Show();
						this.Close();
					}
					break;
			}
		}

		/// <summary>
		/// Clears the text box, then appends the local host name and passes it to PrintHostInfo; an
		/// exception from GetHostName is reported in the box instead of propagating.
		/// </summary>
		public void GetHostInfo()
		{
			tbxTcpInfo.Text = "";
			try
			{
				Console.WriteLine("Local Host:\n");
				tbxTcpInfo.Text += "Local Host:\r\n";
                string sLocalHostName = System.Net.Dns.GetHostName();
                Console.WriteLine("\tHost Name: " + sLocalHostName );
                tbxTcpInfo.Text += "\tHost Name: " + "\t" + sLocalHostName + "\r\n";
                PrintHostInfo(sLocalHostName);
			}
			catch (Exception e1)
			{
				Console.WriteLine(e1.Message + "\n");
				tbxTcpInfo.Text += e1.Message + "\r\n";
			}
		}

		/// <summary>
		/// Resolves the host through DNS and appends its canonical name, one address per line and
		/// the aliases; any exception, such as an unresolvable name, is caught and turns into an
		/// "Unable to resolve host" line.
		/// </summary>
		public void PrintHostInfo( string host )
		{
			try
			{
				System.Net.IPHostEntry entry = System.Net.Dns.GetHostEntry(host);
				if (entry != null)
				{
                    Console.WriteLine("\tCanonical Name: " + entry.HostName );
                    tbxTcpInfo.Text += "\tCanonical Name: " + "\t" + entry.HostName + "\r\n";

                    Console.Write("\tIP Addresses: ");
                    tbxTcpInfo.Text += "\tIP Addresses: " + "\r\n";
					foreach(System.Net.IPAddress address in entry.AddressList)
					{
						Console.Write( address.ToString() + " " );
                        tbxTcpInfo.Text += "\t\t" + address.ToString() + " " + "\r\n";
					}

					Console.Write( "\n\tAliases: " );
					tbxTcpInfo.Text += "\r\n" + "\tAliases: " + "\r\n";
					foreach(String alias in entry.Aliases)
					{
						Console.Write( alias + " " );
						tbxTcpInfo.Text += alias + " " + "\r\n";
					}
					Console.WriteLine("\n");
					tbxTcpInfo.Text += "\r\n";
				}
			}
			catch(Exception)
			{
				//  Invalid Host Name
                Console.WriteLine("\tUnable to resolve host: " + host + "\n");
				tbxTcpInfo.Text += "\tUnable to resolve host: " + host + "\r\n";
			}
		}


		private void btnHostInfo_Click(object sender, System.EventArgs e)
		{
			GetHostInfo();
		}

		private void frmTcpDialog_Load(object sender, System.EventArgs e)
		{
			btnStartTcpMode.Visible = false;			// unsichtbar
			btnStopTcpMode.Visible = false;
			btnHostInfo.Visible = false;
			tbxTcpInfo.Visible = false;
			// Cuts the window below the label and Beenden button, so the hidden controls from y
			// 184 downward are off-screen.
			this.Height = 200;
			MakeTcpHandlerStart();
		}

		private void MakeTcpHandlerStart()
		{
			tmrTHS.Interval = 1000;
			tmrTHS.Start();
			Application.DoEvents();
		}

		/// <summary>
		/// Stopping first makes the timer fire only once, so HandleTcpCommands runs about one
		/// second after Load returns rather than inside it.
		/// </summary>
		private void tmrTHS_Tick(object sender, System.EventArgs e)
		{
			tmrTHS.Stop();
			ZeigeTcpMeldung("Starte TCP-Mode", false);
			frmMaster.myTcpHandler.HandleTcpCommands();
		}

		/// <summary>
		/// Only Ctrl+Shift+S is handled; KeyPreview lets the form see it even when a button has
		/// focus.
		/// </summary>
		private void frmTcpDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.S:
					if ((e.Shift)&&(e.Control))			// beim Drücken von Shift-Control-S
					{
						DAT.A.CustSet.TCPmode = false;
						frmMaster.myHandSteuerung.Show();
						this.Close();
					}
					break;
			}
		}

		/// <summary>
		/// Only clears the flag; it does not stop HandleTcpCommands directly.
		/// </summary>
		private void btnStopTcpMode_Click(object sender, System.EventArgs e)
		{
			ZeigeTcpMeldung("Stoppe TCP-Mode", false);
			DAT.A.CustSet.TCPmode = false;
		}

		private void frmTcpDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void btnStartTcpMode_Click(object sender, System.EventArgs e)
		{
			ZeigeTcpMeldung("Starte TCP-Mode", false);
			frmMaster.myTcpHandler.HandleTcpCommands();
		}

		/// <summary>
		/// Refresh repaints the label at once, so the text shows even if the caller then keeps the
		/// UI thread busy; mitPause adds a 1000 delay via myOutCOM.
		/// </summary>
		public void ZeigeTcpMeldung(string meldung, bool mitPause)
		{
			lblTcpMeldung.Text = meldung;
			lblTcpMeldung.Refresh();
			if (mitPause) frmMaster.myOutCOM.delay(1000);
		}
		public void ZeigeTcpMeldung(string meldung)
		{
			ZeigeTcpMeldung(meldung, false);
		}
	}

}
