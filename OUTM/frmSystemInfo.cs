/*
 * Shows a system information dialog for the CNC software, with program version, run times, the
 * connected control and its slaves, and a feature list. When the form loads, frmSystemInfo_Load
 * may first query the serial link through its own OutCOM instance, then fills every label from the
 * shared DAT.A and DAT.COMD state and writes the decoded slave versions back into DAT.A.SlaveInfo.
 * Bit 0x2000 of DAT.COMD.ControlProps selects between two display paths: one decodes packed master
 * and slave version words and reads features from ControlProps bits, the other formats
 * DAT.A.ControlVersion and builds features through GetFeatureList. CalcMachiningTime formats
 * run-time counters. A Ctrl-click on either status label opens frmDevFlags, and OK closes the
 * dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using KOSY_UTILS;
using MISC;
using LOG_UTIL;


namespace OUTM
{
	/// <summary>
	/// Modal info window. Every visible text is computed in the Load handler; the designer texts
	/// below are only placeholders that are overwritten.
	/// </summary>
	public class frmSystemInfo : System.Windows.Forms.Form
	{
		// Windows Form Designer generated code
	
#region "Konstruktoren & Destructoren"
		public frmSystemInfo()
		{
			// Creates the controls and wires the Load handler, so it must run before the form is
			// shown or frmSystemInfo_Load never fires.
			InitializeComponent();
		}
		#region "Windows Form Designer generated code"
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Only a call with disposing true releases the designer container; the base call runs
			// in both cases.
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The window has no control box, so btnOK is the only close button drawn.
		/// Label10 and Label11 sit side by side at the same height, so the load code builds them as
		/// a caption column and a value column. lblKundenspez starts hidden, but every branch of
		/// the Load handler makes it visible. Label4 and lblSWInfo share DevFlags_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxFirmwareVersion = new System.Windows.Forms.GroupBox();
			this.lblFirmwareVersion = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.Label11 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.gbxBetriebsstunden = new System.Windows.Forms.GroupBox();
			this.lblBetriebsstunden = new System.Windows.Forms.Label();
			this.gbxProgrammVersion = new System.Windows.Forms.GroupBox();
			this.lblSoftwareVersion = new System.Windows.Forms.Label();
			this.lblSWInfo = new System.Windows.Forms.Label();
			this.lblVerwendungsschluessel = new System.Windows.Forms.Label();
			this.gbxKundenSpez = new System.Windows.Forms.GroupBox();
			this.lblKundenspez = new System.Windows.Forms.Label();
			this.gbxFeatureList = new System.Windows.Forms.GroupBox();
			this.lstFeatureList = new System.Windows.Forms.ListBox();
			this.gbxFirmwareVersion.SuspendLayout();
			this.gbxBetriebsstunden.SuspendLayout();
			this.gbxProgrammVersion.SuspendLayout();
			this.gbxKundenSpez.SuspendLayout();
			this.gbxFeatureList.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxFirmwareVersion
			// 
			this.gbxFirmwareVersion.Controls.Add(this.lblFirmwareVersion);
			this.gbxFirmwareVersion.Controls.Add(this.Label4);
			this.gbxFirmwareVersion.Controls.Add(this.Label10);
			this.gbxFirmwareVersion.Controls.Add(this.Label11);
			this.gbxFirmwareVersion.Location = new System.Drawing.Point(238, 146);
			this.gbxFirmwareVersion.Name = "gbxFirmwareVersion";
			this.gbxFirmwareVersion.Size = new System.Drawing.Size(311, 274);
			this.gbxFirmwareVersion.TabIndex = 0;
			this.gbxFirmwareVersion.TabStop = false;
			this.gbxFirmwareVersion.Text = "Firmware-Version";
			// 
			// lblFirmwareVersion
			// 
			this.lblFirmwareVersion.Location = new System.Drawing.Point(13, 21);
			this.lblFirmwareVersion.Name = "lblFirmwareVersion";
			this.lblFirmwareVersion.Size = new System.Drawing.Size(291, 26);
			this.lblFirmwareVersion.TabIndex = 4;
			this.lblFirmwareVersion.Text = "Betriebssoftware für MultiControlerSteuerung MCS\r\n© 2010, WeldeRa GmbH, D-10000 Musterstadt";
			this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Label4
			// 
			this.Label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label4.Location = new System.Drawing.Point(6, 230);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(299, 33);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Label4";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Label4.Click += new System.EventHandler(this.DevFlags_Click);
			// 
			// Label10
			// 
			this.Label10.Location = new System.Drawing.Point(10, 60);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(121, 171);
			this.Label10.TabIndex = 1;
			this.Label10.Text = "Label10";
			// 
			// Label11
			// 
			this.Label11.Location = new System.Drawing.Point(148, 60);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(157, 171);
			this.Label11.TabIndex = 0;
			this.Label11.Text = "Label11";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(216, 426);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(129, 35);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gbxBetriebsstunden
			// 
			this.gbxBetriebsstunden.Controls.Add(this.lblBetriebsstunden);
			this.gbxBetriebsstunden.Location = new System.Drawing.Point(11, 300);
			this.gbxBetriebsstunden.Name = "gbxBetriebsstunden";
			this.gbxBetriebsstunden.Size = new System.Drawing.Size(220, 120);
			this.gbxBetriebsstunden.TabIndex = 3;
			this.gbxBetriebsstunden.TabStop = false;
			this.gbxBetriebsstunden.Text = "Betriebsstunden";
			// 
			// lblBetriebsstunden
			// 
			this.lblBetriebsstunden.Location = new System.Drawing.Point(6, 25);
			this.lblBetriebsstunden.Name = "lblBetriebsstunden";
			this.lblBetriebsstunden.Size = new System.Drawing.Size(130, 84);
			this.lblBetriebsstunden.TabIndex = 0;
			this.lblBetriebsstunden.Text = "Betriebsstunden:\r\n0 Std  0 Min  0 Sek";
			// 
			// gbxProgrammVersion
			// 
			this.gbxProgrammVersion.Controls.Add(this.lblSoftwareVersion);
			this.gbxProgrammVersion.Controls.Add(this.lblSWInfo);
			this.gbxProgrammVersion.Controls.Add(this.lblVerwendungsschluessel);
			this.gbxProgrammVersion.Location = new System.Drawing.Point(238, 1);
			this.gbxProgrammVersion.Name = "gbxProgrammVersion";
			this.gbxProgrammVersion.Size = new System.Drawing.Size(310, 143);
			this.gbxProgrammVersion.TabIndex = 4;
			this.gbxProgrammVersion.TabStop = false;
			this.gbxProgrammVersion.Text = "Programm-Basis";
			// 
			// lblSoftwareVersion
			// 
			this.lblSoftwareVersion.Location = new System.Drawing.Point(6, 14);
			this.lblSoftwareVersion.Name = "lblSoftwareVersion";
			this.lblSoftwareVersion.Size = new System.Drawing.Size(295, 52);
			this.lblSoftwareVersion.TabIndex = 3;
			this.lblSoftwareVersion.Text = "nccad8\r\nCAD/CAM/CNC Software mit direktem Maschinensteuerung\r\n© 2013, WeldeRa GmbH, D-10000 Musterstadt";
			this.lblSoftwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSWInfo
			// 
			this.lblSWInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSWInfo.Location = new System.Drawing.Point(6, 103);
			this.lblSWInfo.Name = "lblSWInfo";
			this.lblSWInfo.Size = new System.Drawing.Size(298, 37);
			this.lblSWInfo.TabIndex = 2;
			this.lblSWInfo.Text = "Stimmen überein\r\n";
			this.lblSWInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSWInfo.Click += new System.EventHandler(this.DevFlags_Click);
			// 
			// lblVerwendungsschluessel
			// 
			this.lblVerwendungsschluessel.Location = new System.Drawing.Point(9, 65);
			this.lblVerwendungsschluessel.Name = "lblVerwendungsschluessel";
			this.lblVerwendungsschluessel.Size = new System.Drawing.Size(295, 38);
			this.lblVerwendungsschluessel.TabIndex = 1;
			this.lblVerwendungsschluessel.Text = "Verwendungsschlüssel:";
			this.lblVerwendungsschluessel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbxKundenSpez
			// 
			this.gbxKundenSpez.Controls.Add(this.lblKundenspez);
			this.gbxKundenSpez.Location = new System.Drawing.Point(12, 1);
			this.gbxKundenSpez.Name = "gbxKundenSpez";
			this.gbxKundenSpez.Size = new System.Drawing.Size(219, 143);
			this.gbxKundenSpez.TabIndex = 5;
			this.gbxKundenSpez.TabStop = false;
			this.gbxKundenSpez.Text = "Kundenspezifische Infos";
			// 
			// lblKundenspez
			// 
			this.lblKundenspez.Location = new System.Drawing.Point(16, 20);
			this.lblKundenspez.Name = "lblKundenspez";
			this.lblKundenspez.Size = new System.Drawing.Size(186, 111);
			this.lblKundenspez.TabIndex = 0;
			this.lblKundenspez.Text = "Kundenspezifisch";
			this.lblKundenspez.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblKundenspez.Visible = false;
			// 
			// gbxFeatureList
			// 
			this.gbxFeatureList.Controls.Add(this.lstFeatureList);
			this.gbxFeatureList.Location = new System.Drawing.Point(12, 150);
			this.gbxFeatureList.Name = "gbxFeatureList";
			this.gbxFeatureList.Size = new System.Drawing.Size(220, 144);
			this.gbxFeatureList.TabIndex = 6;
			this.gbxFeatureList.TabStop = false;
			this.gbxFeatureList.Text = "Features";
			// 
			// lstFeatureList
			// 
			this.lstFeatureList.BackColor = System.Drawing.SystemColors.Control;
			this.lstFeatureList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstFeatureList.FormattingEnabled = true;
			this.lstFeatureList.Location = new System.Drawing.Point(19, 19);
			this.lstFeatureList.Name = "lstFeatureList";
			this.lstFeatureList.Size = new System.Drawing.Size(195, 117);
			this.lstFeatureList.TabIndex = 3;
			// 
			// frmSystemInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(559, 475);
			this.ControlBox = false;
			this.Controls.Add(this.gbxFeatureList);
			this.Controls.Add(this.gbxKundenSpez);
			this.Controls.Add(this.gbxProgrammVersion);
			this.Controls.Add(this.gbxBetriebsstunden);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbxFirmwareVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSystemInfo";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "nccad8 System-Info";
			this.Load += new System.EventHandler(this.frmSystemInfo_Load);
			this.gbxFirmwareVersion.ResumeLayout(false);
			this.gbxBetriebsstunden.ResumeLayout(false);
			this.gbxProgrammVersion.ResumeLayout(false);
			this.gbxKundenSpez.ResumeLayout(false);
			this.gbxFeatureList.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion 
		#endregion
	
#region "formvariablen"
		/// <summary>
		/// Designer container; it is disposed only in Dispose(true).
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the control versions: Label10 and Label11 for the values, and Label4 for the slave
        /// check result.
        /// </summary>
        private GroupBox gbxFirmwareVersion;
        /// <summary>
        /// Value column that pairs with the captions in Label10; it receives msgNoContact at the
        /// end of Load.
        /// </summary>
        private Label Label11;
        private Button btnOK;
        /// <summary>
        /// Made visible in Load; its caption comes from text 5222.
        /// </summary>
        private GroupBox gbxBetriebsstunden;
        /// <summary>
        /// Receives the machining and moving times formatted by CalcMachiningTime.
        /// </summary>
        private Label lblBetriebsstunden;
        private GroupBox gbxProgrammVersion;
        /// <summary>
        /// Gets the product version and DAT.A.VersionsDatum in Load.
        /// </summary>
        private Label lblVerwendungsschluessel;
        /// <summary>
        /// Caption column; it receives msgControl at the end of Load.
        /// </summary>
        private Label Label10;
        /// <summary>
        /// Status of the program-to-firmware comparison. It starts red and is then recoloured,
        /// retexted or hidden by the version checks.
        /// </summary>
        private Label lblSWInfo;
        /// <summary>
        /// Slave major-version check result. It is red by default, green only when all eight slaves
        /// pass, and hidden on the path without bit 0x2000.
        /// </summary>
        private Label Label4;
        private GroupBox gbxKundenSpez;
        private Label lblSoftwareVersion;
        private Label lblFirmwareVersion;
        /// <summary>
        /// Customer-specific text or the feature-flag values, depending on TouchScreenMode.
        /// </summary>
        private Label lblKundenspez;
        /// <summary>
        /// One OutCOM per dialog instance; Load uses it for the baud check, the query byte and the
        /// slave version checks.
        /// </summary>
        private OutCOM myOutCOM = new OutCOM();
        private GroupBox gbxFeatureList;
        /// <summary>
        /// Rebuilt in Load either from ControlProps bits or from GetFeatureList.
        /// </summary>
        private ListBox lstFeatureList;
        #endregion
	
#region "functions"
		// * #### Software Class Library Ueberschrift ####
		// *
		// * Funktion: frmSystemInfo_Load
		// *
		// * Beschreibung:
		// * - Anzeige der Informationen aus dem SystemInfo-Dialog
		// * Parameter:
		// * - Keine
		// *
		// * Rückgabewert:
		// * - Keiner
		// *
		// * Änderungen:
		// * - 23.11.2007: Neu implementiert
		// * - [19.03.2009 Stellenanzahl der Echtzeituhr mit zwei Stellen versehen]
        // * - [Implementierung von Featurehandling]
        // * - Ab 15.04.2010	Implemetierung Hauptprog 3.0
        // *                  Einstellung der Version-Anzeige für IF3 und IF4.5
        // * - [04.08.2010 : Anzeige bei QuickTouch]
		// */
		private void frmSystemInfo_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Text for the value column (Label11). Despite its name, it holds the version values
			// shown beside the captions.
			string msgNoContact = string.Empty;
			// Text for the caption column (Label10).
			string msgControl = string.Empty;
			string AnzeigeString = string.Empty;
			// Working string for the master and slave lines, or for the single control version on
			// the older path.
			string u = string.Empty;
			// Indexed by the 4-bit interface field of a slave version word, so any value 0..15
			// stays in range. Only slots 0 to 4 are filled below; the others stay null, and
			// concatenating null adds nothing.
			string[] InterfaceString = new string[16];
			// Starts at 0. When the serial calls are skipped it stays 0, so touchscreen modes
			// still take the err == 0 branch.
			int err = 0;
            // Serial traffic happens only when TouchScreenMode is zero or negative; any positive
            // mode skips both calls.
            if (DAT.A.CustSet.TouchScreenMode <= 0)
            {
			    myOutCOM.CheckBaudRate(false, out err); // checkt Baudrate der Schnittstelle zum Schaltschrank
			    // Overwrites the err from CheckBaudRate, so the later err == 0 test reflects only
			    // the result of SendByte.
			    myOutCOM.SendByte((byte) 24, out err); // Kontrolle der HS_BOARD-Typen 102...112 bzw. IF4.5-Typen 200, 201, 210, 211, 220, 221 (nur wenn TouchScreenMode nicht aktiv)
            }
            lblSoftwareVersion.Text = System.Windows.Forms.Application.ProductName + "\r\n" + Sprache_nccad.TexteNccad.GetText(8071) + "\r\n" + AssemblyInfo.AssemblyCopyright; ;
            gbxBetriebsstunden.Text = Sprache_nccad.TexteNccad.GetText(5222);
            gbxFirmwareVersion.Text=Sprache_nccad.TexteNccad.GetText("WH326");
            gbxProgrammVersion.Text = Sprache_nccad.TexteNccad.GetText(5223);

            // Two specific TouchScreenMode values select one fixed customer text, a third value
            // selects another, and every other mode shows the feature flags. Inside each branch
            // DAT.A.Sprache picks the German text for "D", the English text for "GB", and a German
            // fallback otherwise.
            if (DAT.A.CustSet.TouchScreenMode == 25536 || DAT.A.CustSet.TouchScreenMode == 26002)
            {
                lblKundenspez.Visible = true;
                if (DAT.A.Sprache.Equals("D"))
                {
                    lblKundenspez.Text = "Kundenspezifisches Design \n\r ValriVo GmbH \n\r \n\r Version 2.0";
                    // The date uses the "dd. MMMM yyyy" pattern, so the month name follows the
                    // current culture.
                    if (DAT.A.CustSet.CheckDeathLine)
                        lblKundenspez.Text += "\r\n\r\n\r\nLaufzeitbegrenzte Version bis:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                }
                else if (DAT.A.Sprache.Equals("GB"))
                {
                    lblKundenspez.Text = "Custom design \n\r by ValriVo GmbH \n\r \n\r Version 2.0";
                    if (DAT.A.CustSet.CheckDeathLine)
                        lblKundenspez.Text += "\r\n\r\n\r\ntime-limited version:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                }
                else
                {
                    lblKundenspez.Text = "Kundenspezifisches Design \n\r von ValriVo GmbH \n\r \n\r Version 2.0";
                    if (DAT.A.CustSet.CheckDeathLine)
                        lblKundenspez.Text += "\r\n\r\n\r\nLaufzeitbegrenzte Version bis:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                }
            }
            else if (DAT.A.CustSet.TouchScreenMode == 0x29A)
            {
                // Same structure as the branch above, with a different fixed customer text.
                lblKundenspez.Visible = true;
                if (DAT.A.Sprache.Equals("D"))
                { 
                    lblKundenspez.Text = "Kundenspezifisches Design \n\r von SolneNo \n\r \n\r Version 2.0";
                    if (DAT.A.CustSet.CheckDeathLine)
                        lblKundenspez.Text += "\r\n\r\n\r\nLaufzeitbegrenzte Version bis:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                }
                else if (DAT.A.Sprache.Equals("GB"))
                {
                    lblKundenspez.Text = "Custom design \n\r by SolneNo \n\r \n\r Version 2.0";
                    if (DAT.A.CustSet.CheckDeathLine)
                        lblKundenspez.Text += "\r\n\r\n\r\ntime-limited version:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                }
                else
                {
                    lblKundenspez.Text = "Kundenspezifisches Design \n\r von SolneNo \n\r \n\r Version 2.0";
                    if (DAT.A.CustSet.CheckDeathLine)
                        lblKundenspez.Text += "\r\n\r\n\r\nLaufzeitbegrenzte Version bis:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
                }
            }
            else
            {
                // Only this fallback right-aligns the label; it lists the product's own
                // FeatureFlag and the one received from the MCS.
                lblKundenspez.Visible = true;
                lblKundenspez.TextAlign = ContentAlignment.MiddleRight;
                lblKundenspez.Text = "FeatureFlag(" + Application.ProductName + ") : " + DAT.A.CustSet.FeatureFlag.ToString() + "\n\r" + "FeatureFlag(MCS) : " + DAT.A.receivedFeatureFlag.ToString();
            }
            // Runs after whichever branch above was taken, whenever CheckDeathLine is set.
            if (DAT.A.CustSet.CheckDeathLine)
                lblKundenspez.Text += "\r\n\r\n\r\nLaufzeitbegrenzte Version bis:\r\n" + DAT.A.CustSet.DeathLine.ToString("dd. MMMM yyyy");
            gbxKundenSpez.Text=Sprache_nccad.TexteNccad.GetText("WH333");

            // Window title built from template WH334 with the product name inserted.
            this.Text = Sprache_nccad.TexteNccad.GetTextVar1("WH334", Application.ProductName);
            lblFirmwareVersion.Text = Sprache_nccad.TexteNccad.GetText("10605") +"\r\n"+AssemblyInfo.AssemblyCopyright;
            gbxBetriebsstunden.Visible = true;
            lblBetriebsstunden.Text = "";
            AnzeigeString = "";
            // Lines are separated with "\n\r", and each value line is indented with a tab after
            // its caption.
            AnzeigeString = AnzeigeString + "\n\r" + Sprache_nccad.TexteNccad.GetText(5225) + "\n\r\t";
            string msg;
            // Both counters are seconds; CalcMachiningTime splits them into hours, minutes and
            // seconds.
            msg = CalcMachiningTime(DAT.A.MachiningTime);
            AnzeigeString += msg;

            string msgMovingTime;
            AnzeigeString += "\n\r" + "Bewegungszeit:" + "\n\r\t";
            msgMovingTime = CalcMachiningTime(DAT.A.MovingTime);
            AnzeigeString += msgMovingTime;

            lblBetriebsstunden.Text = AnzeigeString;

            msgNoContact = "";
            msgControl = "";

            // Shows text 5417, the product version and, on a second line, the version date in
            // parentheses.
            lblVerwendungsschluessel.Text = Sprache_nccad.TexteNccad.GetText(5417) +
                                            ":  " +
                                             System.Windows.Forms.Application.ProductVersion  + "\r\n" +  "( " + DAT.A.VersionsDatum + " )";;
            // Pessimistic defaults: both status labels start red with text 5410 and are only
            // changed by the branches below.
            lblSWInfo.BackColor = Color.Red;
            lblSWInfo.Text = Sprache_nccad.TexteNccad.GetText(5410);
            Label4.BackColor = Color.Red;
            Label4.Text = Sprache_nccad.TexteNccad.GetText(5410);

            // Nonzero err, meaning SendByte failed, skips all version decoding and shows text 3309
            // instead.
            if (err == 0) {
                // Bit 0x2000 of ControlProps selects the path with packed slave version words and
                // bit-based features; without it the older ControlVersion path is used.
                if ((DAT.COMD.ControlProps & 0x2000) == 0x2000)
                {
                    msgNoContact = "";
                    msgControl = "";

                    // VerInterface 6 swaps slots 0, 1 and 3 to other text keys; slots 2 and 4 are
                    // the same for every interface.
                    if (DAT.A.VerInterface == 6)
                    {
                        InterfaceString[0] = Sprache_nccad.TexteNccad.GetText("HHS1204203");
                    }
                    else
                    {
                        InterfaceString[0] = Sprache_nccad.TexteNccad.GetText(5411);
                    }
                    if (DAT.A.VerInterface == 6)
                    {
                        InterfaceString[1] = Sprache_nccad.TexteNccad.GetText("HHS1204202");
                    }
                    else
                    {
                        InterfaceString[1] = Sprache_nccad.TexteNccad.GetText(5412);
                    }
                    InterfaceString[2] = Sprache_nccad.TexteNccad.GetText(5413);
                    if (DAT.A.VerInterface == 6)
                    {
                        InterfaceString[3] = Sprache_nccad.TexteNccad.GetText("HHS1204201");
                    }
                    else
                    {
                        InterfaceString[3] = Sprache_nccad.TexteNccad.GetText(5414);
                    }
                    InterfaceString[4] = Sprache_nccad.TexteNccad.GetText("HHS1202271");


                    // A zero word means no slave at this address. The empty entry keeps all eight
                    // slave lines in place in the value column.
                    if (DAT.A.ControlVersionSlaveAddr0 == 0)
                    {
                        DAT.A.SlaveInfo[0] = "";
                    }
                    else
                    {
                        // Decodes the packed word. For example, 0x1206 gives Hi 6, Lo 2 and ifType
                        // 1, which is shown as "6.2" followed by InterfaceString[1].
                        int Hi = DAT.A.ControlVersionSlaveAddr0 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr0 & 0x0F00) / 256;  // IX Version Controller 0...15  
                        int ifType = (DAT.A.ControlVersionSlaveAddr0 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[0] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
                    // Slots 1 to 7 repeat the same decoding for their own address word.
                    if (DAT.A.ControlVersionSlaveAddr1 == 0)
                    {
                        DAT.A.SlaveInfo[1] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr1 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr1 & 0x0F00) / 256;  // IX Version Controller 0...15  
                        int ifType = (DAT.A.ControlVersionSlaveAddr1 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[1] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
                    if (DAT.A.ControlVersionSlaveAddr2 == 0)
                    {
                        DAT.A.SlaveInfo[2] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr2 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr2 & 0x0F00) / 256;  // IX Version Controller 0...15 
                        int ifType = (DAT.A.ControlVersionSlaveAddr2 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[2] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() +InterfaceString[ifType];
                    }
                    if (DAT.A.ControlVersionSlaveAddr3 == 0)
                    {
                        DAT.A.SlaveInfo[3] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr3 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr3 & 0x0F00) / 256;  // IX Version Controller 0...15  
                        int ifType = (DAT.A.ControlVersionSlaveAddr3 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[3] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
                    if (DAT.A.ControlVersionSlaveAddr4 == 0)
                    {
                        DAT.A.SlaveInfo[4] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr4 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr4 & 0x0F00) / 256;  // IX Version Controller 0...15   
                        int ifType = (DAT.A.ControlVersionSlaveAddr4 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[4] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
                    if (DAT.A.ControlVersionSlaveAddr5 == 0)
                    {
                        DAT.A.SlaveInfo[5] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr5 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr5 & 0x0F00) / 256;  // IX Version Controller 0...15   
                        int ifType = (DAT.A.ControlVersionSlaveAddr5 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[5] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
                    if (DAT.A.ControlVersionSlaveAddr6 == 0)
                    {
                        DAT.A.SlaveInfo[6] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr6 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr6 & 0x0F00) / 256;  // IX Version Controller 0...15   
                        int ifType = (DAT.A.ControlVersionSlaveAddr6 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[6] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
                    if (DAT.A.ControlVersionSlaveAddr7 == 0)
                    {
                        DAT.A.SlaveInfo[7] = "";
                    }
                    else
                    {
                        int Hi = DAT.A.ControlVersionSlaveAddr7 & 0xFF;            // AD Version
                        int Lo = (DAT.A.ControlVersionSlaveAddr7 & 0x0F00) / 256;  // IX Version Controller 0...15 
                        int ifType = (DAT.A.ControlVersionSlaveAddr7 & 0xF000) / 4096;        // Interface Version 0...2, 0 = IF3,1 = IF4.0,2 = IF4.5
                        DAT.A.SlaveInfo[7] = Hi.ToString().Trim() + "." + Lo.ToString().Trim() + InterfaceString[ifType];
                    }
					// OK: hier ID-Name-Bsp:     IF4.5-Rev.01 (V1.15)

		             //####   Setzen der Felder Master ControlVersion, Slave ControlVersion 0...7
                     // Beispiel: Control HS_BOARD 106.002  AD-Version 6 -> control Version V6.2 
                     // Master Control-Version HS_BOARD (DAT.A.ControlVersion) 
                     //       hier kann direkt gesetzt werden, weil Master OEM-Messages 1.ste und 2.te Message 
                     //       immer sofort kommen.
                     //    ControlVersion = 101...112 (HS_BOARD V1 bzw.V2), alt bis IF4.0
				     //    ControlVersion = 200...221 (HS_BOARD V2/IF4.5) (ab IF4.5)
                     //    ControlVersion = 4xx | 5xx: neuer HS-BOARD (UniController) ab 2010,  
                     //                          ab 5.3.2010 kommmen diese gleich in der ersten Message
				     //    ControlVersion = 666: NCM
				 
					//     Beispiel Control V4:   einstellige Nr.: Kundennummer, x.xx Controlversion, Interface = IF-Revision, OEMmaj = DAT.A.OEMmajMaster, OEMmin = OEMminMaster 
                    if (DAT.A.DevFlagChipIDtoName)
					{
						// With the dev flag set, the interface number is shown raw with the chip
						// ID name; otherwise StringUtils.DoubleInString formats it. Both variants
						// then show master major.minor, the OEM major.minor and the master type.
						u = "\n\r" +     DAT.A.VerInterface.ToString() +  "   (" + DAT.A.Master_ChipID_Name + ")\n\r" + DAT.A.VerMajorMaster.ToString() + "." + DAT.A.VerMinorMaster.ToString() 
                        +"   (" + DAT.A.OEMmajMaster.ToString() +"." + DAT.A.OEMminMaster.ToString() + ") (" + DAT.A.MasterType.ToString() + ")" + "\n\r" ;
					}
					else
					{
						u = "\n\r" +     StringUtils.DoubleInString(DAT.A.VerInterface) + "\n\r" + DAT.A.VerMajorMaster.ToString() + "." + DAT.A.VerMinorMaster.ToString() + "   (" + DAT.A.OEMmajMaster.ToString() +"." + DAT.A.OEMminMaster.ToString() + ") (" + DAT.A.MasterType.ToString() + ")" + "\n\r" ;
					}
                    // All eight slave lines are appended, empty or not, so the value column always
                    // has the same number of rows.
                    u = u + DAT.A.SlaveInfo[0] + "\n\r";
                    u = u + DAT.A.SlaveInfo[1] + "\n\r";
                    u = u + DAT.A.SlaveInfo[2] + "\n\r";
                    u = u + DAT.A.SlaveInfo[3] + "\n\r";
                    u = u + DAT.A.SlaveInfo[4] + "\n\r";
                    u = u + DAT.A.SlaveInfo[5] + "\n\r";
                    u = u + DAT.A.SlaveInfo[6] + "\n\r";
                    u = u + DAT.A.SlaveInfo[7] + "\n\r";
                    // Featurehandling ab mcs 27.02.2023
                    gbxFeatureList.Text = Sprache_nccad.TexteNccad.GetText(10182);

                    // The feature list is rebuilt from ControlProps bits only, independent of
                    // ControlVersion.
                    lstFeatureList.Items.Clear();
                    if ((DAT.COMD.ControlProps & 0x8000) == 0x8000)
                    {
                        lstFeatureList.Items.Add(Sprache_nccad.TexteNccad.GetText(10181));
                    }
                    if ((DAT.COMD.ControlProps & 0x10000) == 0x10000)
                    {
                        lstFeatureList.Items.Add(Sprache_nccad.TexteNccad.GetText(10183));
                    }
                    // Bits 0x40000 and 0x20000 are exclusive here: when both are set only text
                    // 10184 is listed.
                    if ((DAT.COMD.ControlProps & 0x40000) == 0x40000)
                    {
                        lstFeatureList.Items.Add(Sprache_nccad.TexteNccad.GetText(10184));
                    }
                    else if ((DAT.COMD.ControlProps & 0x20000) == 0x20000)
                    {
                        lstFeatureList.Items.Add(Sprache_nccad.TexteNccad.GetText(10185));
                    }
                    if ((DAT.COMD.ControlProps & 0x80000) == 0x80000)
                    {
                        lstFeatureList.Items.Add(Sprache_nccad.TexteNccad.GetText(10433));
                    }

                    // A positive ControlVersion fills the caption column with texts 5190 to 5200
                    // and the value column with the master and slave lines in u. Anything else
                    // shows only caption 4180.
                    if (DAT.A.ControlVersion > 0)
                    {
                        msgControl = msgControl + "\n\r" + Sprache_nccad.TexteNccad.GetText(5190) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5191) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5192) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5193) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5194) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5195) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5196) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5197) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5198) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5199) + "\n\r";
                        msgControl = msgControl + Sprache_nccad.TexteNccad.GetText(5200);
                        msgNoContact = msgNoContact + "\n\r" + u;

                        // Red with text 5418 unless every slave passes the check below.
                        Label4.BackColor = Color.Red;
                        Label4.Text = Sprache_nccad.TexteNccad.GetText(5418);
                        // All eight slave words must pass CheckSlaveMajorVersion. The && operator
                        // stops at the first failure, so later slaves are not checked.
                        if (myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr0) && myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr1) &&
                             myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr2) && myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr3) &&
                              myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr4) && myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr5) &&
                               myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr6) && myOutCOM.CheckSlaveMajorVersion(DAT.A.ControlVersionSlaveAddr7))
                        {
                            Label4.BackColor = Color.Green;
                            Label4.ForeColor= Color.Yellow;
                            Label4.Text = Sprache_nccad.TexteNccad.GetText(5419);
                        }
                        //********** jetzt zum Vergleich Hauptprog, Firmware-Version, Kundenummer
                        //VersionHaupt, VerMajorMaster,OEMmajMaster,OEMmajNccad 
                        // Hauptprog = nccad...
                        if ( (DAT.A.VersionHaupt == DAT.A.VerMajorMaster) &&(DAT.A.OEMmajNccad == DAT.A.OEMmajMaster)
                            || (DAT.A.VersionHaupt >= 38 && DAT.A.VerMajorMaster >= 36 && DAT.A.OEMmajNccad == DAT.A.OEMmajMaster) )
                        {

                            lblSWInfo.Visible = false;
                        }
                        else if ((DAT.COMD.ControlProps & 0x4000) == 0) 
                        {
                               //********** Vorgang bis Hauptprog 3.0
                            if (DAT.A.OEMmajNccad == DAT.A.OEMmajMaster && DAT.A.VerMajorMaster == 29 && DAT.A.VersionHaupt > 29) // nur die erste Stelle muss stimmen
                            {
                                lblSWInfo.BackColor = Color.Green;
				    			string iserkosy;
                                // The baud rate comes from whichever serial object the
                                // DevFlagComThreading flag selects.
                                if (DAT.A.DevFlagComThreading)
                                {
                                    iserkosy = OutCOM.mySerClient.BaudRate.ToString();
                                }
                                else
                                {
                                    iserkosy = OutCOM.serKosy.BaudRate.ToString();
                                }
								// Text 5415 with the product name, then text WH330 and the baud
								// rate, closed with ")".
								lblSWInfo.Text = Sprache_nccad.TexteNccad.GetTextVar1(5415, System.Windows.Forms.Application.ProductName)+Sprache_nccad.TexteNccad.GetText("WH330")+iserkosy+")";
                            }
                            else
                            {
                                lblSWInfo.BackColor = Color.Red;
                                lblSWInfo.Text = Sprache_nccad.TexteNccad.GetTextVar1(5416, System.Windows.Forms.Application.ProductName);
                            }
                        }
                        else
                        {
                            // With bit 0x4000 set, a master major of 37 or more hides the label,
                            // and a lower major marks it red with text 5416.
                            if ((DAT.A.VerMajorMaster >= 37))
                            {
                                lblSWInfo.Visible = false;  // hier unterscheiden, welche message kommt bei welcher Version
                            } 
                            else
                            {
                                lblSWInfo.BackColor = Color.Red;
                                lblSWInfo.Text = Sprache_nccad.TexteNccad.GetTextVar1(5416, System.Windows.Forms.Application.ProductName);
                            }
                        }

                    }
                    else
                    {
                        // The value column gets only blank lines, so nothing appears beside the
                        // 4180 caption.
                        msgControl = msgControl + "\n\r" + Sprache_nccad.TexteNccad.GetText(4180);  // bei Kommunikationsfehler msg kommt übernächste Zeile
                        msgNoContact = msgNoContact + "\n\r\n\r";
                    }
                //***** old version 
				}
                else
                {
                    // Older path: slave checks do not apply, so Label4 is hidden.
                    msgNoContact = "";
                    msgControl = "";

                    Label4.Visible = false;
                    if (DAT.A.ControlVersion > 0)
                    {
                        // The three-digit code is shown as a decimal version, so 112 becomes 1.12.
                        double cVersionAnzeige = DAT.A.ControlVersion / 100.0;  // Version-Anzeige V1.12 anstelle von V112
                        u = StringUtils.DoubleInString2(cVersionAnzeige);
                        msgControl = msgControl + "\n\r\n\r" + Sprache_nccad.TexteNccad.GetText(4180);
                        msgNoContact = msgNoContact + "\n\r\n\r" + u;
                        // Cleared so that only the GetFeatureList entries added further down
                        // appear.
                        lstFeatureList.Items.Clear();
                    }
                    else
                    {
                        msgControl = msgControl + "\n\r\n\r" + Sprache_nccad.TexteNccad.GetText(4180);
                        msgNoContact = msgNoContact + "\n\r\n\r";
                    }
                    // A negative ControlVersion replaces the version text with text 3309 and marks
                    // the status yellow.
                    if (DAT.A.ControlVersion < 0)
                    {
                        u = " " + Sprache_nccad.TexteNccad.GetText(3309);
                        lblSWInfo.Text = Sprache_nccad.TexteNccad.GetText(5410);
                        lblSWInfo.BackColor = Color.Yellow;
                    }
                    else
                    {
                        lblSWInfo.Text = Sprache_nccad.TexteNccad.GetText(10621);
                        lblSWInfo.BackColor = Color.GreenYellow;
                        // When MiscUtils.GetInterface returns true, the features for
                        // DAT.A.ControlVersion are listed. On false, u is replaced with text 3309
                        // in parentheses and the status turns yellow.
                        if (MiscUtils.GetInterface(DAT.A.ControlVersion, ref u))
                        {
                            foreach (string Feature in GetFeatureList(DAT.A.ControlVersion))
                            {
                                lstFeatureList.Items.Add(Feature);
                            }
                        }
                        else
                        {
                            u = "  (" + Sprache_nccad.TexteNccad.GetText(3309) +")";
                            lstFeatureList.Items.Add(Sprache_nccad.TexteNccad.GetText(3309));
                            lblSWInfo.Text = Sprache_nccad.TexteNccad.GetText(5410);
                            lblSWInfo.BackColor = Color.Yellow;

                        }
                    }
                    // u, as left by the branch above, is appended to the value column after the
                    // existing version line.
                    msgNoContact += u;
                }
			}
            else
            {
                // SendByte reported an error: only caption 3309 is shown, and the status labels
                // keep their red defaults.
                msgNoContact = "";
                msgControl = "";

                msgControl = msgControl + "\n\r" + Sprache_nccad.TexteNccad.GetText(3309);
                msgNoContact = msgNoContact + "\n\r\n\r";
            }
            // Written last, so both columns show the text assembled by whichever branch ran.
            Label10.Text = msgControl;
            Label11.Text = msgNoContact;
        }

		
		// '* #### Software Class Library Ueberschrift ####
		// '*
		// '* Funktion:Calc MachiningTime
		// '*
		// '* Beschreibung:
		// '* - hier wird die Echtzeituhr aufgbereitet
		// '*
		// '* Parameter:
		// '* - MachiningTime Uhrzeit in Sekunden
		// '*
		// '* Rückgabewert:
		// '* - Uhrzeit auf Std,Min,Sek heruntergerechnet als Text
		// '*
		// '* Änderungen:
		// '* - 24.11.2007: neu implementiert
		// '* - [19.03.2009 Stellenanzahl der Echtzeituhr mit zwei Stellen versehen]
		// '* - [21.04.2010 von Einzelstellen auf Zweizeilentext]
		// '*/
       private string CalcMachiningTime( uint MachiningTime)
		{
			// All unsigned arithmetic. Hours are not wrapped at 24, so large counters simply show
			// many hours.
			uint Std, Min, Sec;
			uint iAbzug;

			// Example: 3725 seconds gives Std 1 and a remainder of 125, then Min 2 and Sec 5. With
			// the unit texts 5219, 5220 and 5221 this becomes roughly "1 h 2 min 5 s".
			Std = MachiningTime / 3600;
			iAbzug = MachiningTime - (Std * 3600);
			Min =  iAbzug / 60;
			Sec = iAbzug - (Min * 60);
            return Std.ToString() + Sprache_nccad.TexteNccad.GetText(5219) + Min.ToString() + Sprache_nccad.TexteNccad.GetText(5220) + Sec.ToString() + Sprache_nccad.TexteNccad.GetText(5221);
		}
		
		
		//    =======================================================================
		public bool GetInterface_verlegt(int controller, out string IFstring)
        // Anzeige Steuerungsversion   IF3,IF4.0,IF4.5, 
        //   UniController nur Anzeige IF4.5 (stimmt wahrscheinlich nicht mehr so genau), da dies nur für alte Steuerung zuständig ist.
        {
			// Returns a display suffix with two leading spaces for a known control code. result
			// turns false only in the default case.
			IFstring = string.Empty;
            bool result = true;
			
			// Codes 200 to 221 all map to the same "IF4.5 SP" suffix; the comments only tell them
			// apart.
			switch ( controller)
			{
				case  102 : IFstring = "  (IF3 4A)"; break;
				case  103 : IFstring = "  (IF3 TR)"; break;
				case  104 : IFstring = "  (IF3 4A/TR)"; break;
				case  105 : IFstring = "  (IF4.0)"; break;
				case  106 : IFstring = "  (IF4.5)"; break;
				case  107 : IFstring = "  (IF4.5 SK)"; break;
				case  108 : IFstring = "  (KOSY1)"; break; // IF4 5/2P : 01-108
				case  109 : IFstring = "  (IF4.5 SL)"; break; // IF4.5/GSL
				case  110 : IFstring = "  (IF4.5 AT)"; break; // IF4.5/AT
				case  111 : IFstring = "  (IF4.5 SL/AT)"; break; // IF4.5/GSL+AT
				case  112 : IFstring = "  (IF4.5 DS)"; break;// IF4.5/DS
				case  200 : IFstring = "  (IF4.5 SP)"; break; // IF4.5/GSL+Pumpe
				case  201 : IFstring = "  (IF4.5 SP)"; break; // IF4.5/GSL+AT+Pumpe
				case  210 : IFstring = "  (IF4.5 SP)"; break; // IF4.5/GSL+PP
				case  211 : IFstring = "  (IF4.5 SP)"; break; // IF4.5/GSL+AT+PP
				case  220 : IFstring = "  (IF4.5 SP)"; break; // IF4.5/GSL+PP+TK
				case  221 : IFstring = "  (IF4.5 SP)"; break; // IF4.5/GSL+AT+PP+TK

				default :
					// Codes outside the table fall back to a plain IF3 suffix when
					// DAT.A.ControlVersion lies in 1..101; otherwise the suffix wraps text 3309
					// and false is returned.
					if ((DAT.A.ControlVersion > 0) && (DAT.A.ControlVersion <= 101))
						IFstring = "  (IF3)";
					else
                    {// sonst setzen
						IFstring = "  (" + Sprache_nccad.TexteNccad.GetText(3309) + ")";
                        result = false;
                    }

                        break;
			}
            return result;
		}

        //    =======================================================================
        public ArrayList GetFeatureList(int controller)
        {
            // Chooses entries by the value of DAT.A.ControlVersion and returns a new list each
            // call. Any value of 101 or less, including zero and negatives, gives only text 4182.
            ArrayList featureList = new ArrayList();
            // Featurehandling ab mcs 27.02.2023
            if (DAT.A.ControlVersion <= 101) //V1
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
            }
            else if (DAT.A.ControlVersion <= 102) // 4-A-GSL
            {
                // Since values of 101 and below were handled above, this branch is reached only by
                // exactly 102.
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
            }
            else if (DAT.A.ControlVersion == 103) // TR-GSL
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
            }
            else if (DAT.A.ControlVersion == 104) // 4-A-GSL + TR-GSL
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
            }
            else if (DAT.A.ControlVersion == 105) // V4 bis MCS 3.0
            {
                // Codes 104, 105 and 106 produce the same three entries.
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
            }
            else if (DAT.A.ControlVersion == 106) // 4-A-GSL V4,1
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));          
            }
            else if (DAT.A.ControlVersion == 107) // SK 5/2
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4185));
            }
            else if (DAT.A.ControlVersion == 108) // KOSY 1   IF4 5/2P : 01-108
            {
                // The only known code whose list lacks text 4182.
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4186));
            }
            else if (DAT.A.ControlVersion == 109) // GSL IF 4.5 VERSION 1
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4187));
            }
            else if (DAT.A.ControlVersion == 110) // AT	IF 4.5 Version 1
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4188));
            }
            else if (DAT.A.ControlVersion == 111) // SL/AT
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4187));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4188));
            }
            else if (DAT.A.ControlVersion == 112)  // DS	IF 4.5 Version 1
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4189));
            }
            else if (DAT.A.ControlVersion == 200) // SP	IF 4.5 Version 2
            {
                // All 2xx codes add text 4190 on top of the three base entries. Codes 201, 211 and
                // 221 also add 4191, codes 210 to 221 add 4554, and codes 220 and 221 add 4584.
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4190));
            }
            else if (DAT.A.ControlVersion == 201) // SP mit AT-Unterstützung IF 4.5 Version 2
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4190));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4191));
            }
            else if (DAT.A.ControlVersion == 210) // Pumpenposition IF 4.5 Version 2
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4190));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4554));
            }
            else if (DAT.A.ControlVersion == 211) // Pumpenposition mit AT-Unterstützung IF 4.5 Version 2
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4190));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4191));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4554));
            }
            else if (DAT.A.ControlVersion == 220) //	SP + TK	IF 4.5 Version 2
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4190));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4554));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4584));
            }
            else if (DAT.A.ControlVersion == 221) //	SP + TK	IF 4.5 Version 2
            {
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4182));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4183));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4184));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4190));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4191));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4554));
                featureList.Add(Sprache_nccad.TexteNccad.GetText(4584));
            }
            else
            {
                // Unknown code: besides the 3309 entry, this method also sets lblSWInfo to yellow
                // with text 5410 on the form.
                featureList.Add(Sprache_nccad.TexteNccad.GetText(3309));
                lblSWInfo.Text = Sprache_nccad.TexteNccad.GetText(5410);
                lblSWInfo.BackColor = Color.Yellow;
            }
            return featureList;
        }

        /// <summary>
        /// Shared by Label4 and lblSWInfo. The developer flags dialog opens only when Ctrl is held
        /// during the click, and it runs modally.
        /// </summary>
        private void DevFlags_Click(object sender, EventArgs e)
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                frmDevFlags dlgDevFlags = new frmDevFlags();
                dlgDevFlags.ShowDialog();
            }
        }
       #endregion

        #region "OK_Button.MouseClick"
        /// <summary>
        /// Because the form has no control box, this button is the only close control drawn on it.
        /// </summary>
        private void btnOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Dialog schlieþen
			this.Close();
		}

        #endregion
    }
}
