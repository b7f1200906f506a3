/*
 * Full-screen start-up notice with a Yes and a No button. The constructor maximizes the form and
 * loads the user ini file before the Load handler runs. Load picks the logo from
 * DAT.A.CustSet.TouchScreenMode and DAT.A.MBsubCust and sets the notice and button texts from
 * language entries 40 to 42. Both buttons close the form, and each button's DialogResult reports
 * the choice to a caller that uses ShowDialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace nccad
{
	public class frmMB_HMI_StartUpNotice : Form
	{
		//--- Windows-Formular-Designer-Dinge ---------
		private Button btnNo;
		private Label lblNotice;
		private PictureBox pbxLogo;
		private Button btnYes;

		//---- Zugriff Module und Klassen ------
		MISC.FileImportExport myFImpEx = new MISC.FileImportExport();

		//--- Öffentliche Methoden ---
		public frmMB_HMI_StartUpNotice()
		{
			this.InitializeComponent();
			this.WindowState = FormWindowState.Maximized;
			this.Update();

            myFImpEx.LoadUserIniFile();

		}

		private void frmMB_HMI_StartUpNotice_Load(object sender, EventArgs e)
		{
            // Mode 25536 shows image 202 or 203 when MBsubCust is 2 or 3, and image 100 otherwise.
            // Mode 26002 shows image 201. Any other mode keeps the designer logo.
            if (DAT.A.CustSet.TouchScreenMode == 25536)// Sonderanfertigung Exportmaschinen f.Form.200&100
            {
                if (DAT.A.MBsubCust == 2)// Exportfähig Farben
                {
                    this.pbxLogo.BackgroundImage = ResNccad.ImageTouchScreen.GetImageTouchScreen(202);
                }
                else if (DAT.A.MBsubCust == 3)
                {
                    this.pbxLogo.BackgroundImage = ResNccad.ImageTouchScreen.GetImageTouchScreen(203);
                }
                else
                    this.pbxLogo.BackgroundImage = ResNccad.ImageTouchScreen.GetImageTouchScreen(100);
            }
            else if (DAT.A.CustSet.TouchScreenMode == 26002)
            {  // Sonderanfertigung
                this.pbxLogo.BackgroundImage =  ResNccad.ImageTouchScreen.GetImageTouchScreen(201);
            }
            // These texts replace the designer defaults, which exist only for layout.
            this.lblNotice.Text = Sprache_nccad.TexteNccad.GetMBmaschText(40);
            this.btnYes.Text = Sprache_nccad.TexteNccad.GetMBmaschText(41);
			this.btnNo.Text = Sprache_nccad.TexteNccad.GetMBmaschText(42);
		}

		//--- Private Methoden ---
		//YesNo.ButtonClick
		private void btnYesNo_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(frmMB_HMI_StartUpNotice));
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.lblNotice = new System.Windows.Forms.Label();
			this.pbxLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// btnYes
			// 
			this.btnYes.BackColor = System.Drawing.Color.Transparent;
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnYes.Location = new System.Drawing.Point(125, 550);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(150, 150);
			this.btnYes.TabIndex = 0;
			this.btnYes.Text = "JA";
			this.btnYes.UseVisualStyleBackColor = false;
			this.btnYes.Click += new System.EventHandler(this.btnYesNo_Click);
			// 
			// btnNo
			// 
			this.btnNo.BackColor = System.Drawing.Color.Transparent;
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNo.Location = new System.Drawing.Point(749, 550);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(150, 150);
			this.btnNo.TabIndex = 1;
			this.btnNo.Text = "NEIN";
			this.btnNo.UseVisualStyleBackColor = false;
			this.btnNo.Click += new System.EventHandler(this.btnYesNo_Click);
			// 
			// lblNotice
			// 
			this.lblNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNotice.BackColor = System.Drawing.Color.Transparent;
			this.lblNotice.Location = new System.Drawing.Point(125, 149);
			this.lblNotice.Name = "lblNotice";
			this.lblNotice.Size = new System.Drawing.Size(774, 351);
			this.lblNotice.TabIndex = 2;
			this.lblNotice.Text = "DRUCKLUFT EIN ?\r\n\r\nMASCHINE EIN UND RESET ?\r\n\r\nHAUBE GESCHLOSSEN?";
			this.lblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbxLogo
			// 
			this.pbxLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbxLogo.BackgroundImage")));
			this.pbxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbxLogo.Location = new System.Drawing.Point(10, 10);
			this.pbxLogo.Name = "pbxLogo";
			this.pbxLogo.Size = new System.Drawing.Size(185, 65);
			this.pbxLogo.TabIndex = 3;
			this.pbxLogo.TabStop = false;
			// 
			// frmMB_HMI_StartUpNotice
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.ControlBox = false;
			this.Controls.Add(this.pbxLogo);
			this.Controls.Add(this.lblNotice);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, 
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmMB_HMI_StartUpNotice";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmMB_HMI_StartUpNotice_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
			this.ResumeLayout(false);

		}

	}

}
