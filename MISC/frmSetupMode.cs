/*
 * Shows a dialog for picking an installation variant and stores the choice as a number in
 * DAT.A.SetupMode. Loading the form first replaces the designer's default captions with texts
 * looked up by ID, then preselects the additional variant. Apply writes 1, 2 or 3 depending on the
 * checked radio button, and Cancel writes 0. Both buttons then close the form, and since
 * ControlBox is off they are the usual way out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Sprache_nccad;

namespace MISC
{
	public class frmSetupMode : System.Windows.Forms.Form
	{
		private GroupBox gbxInstallVariante;
		private Button btnApply;
		private Button btnCancel;
		private RadioButton rbtnUpdateInstalation;
		private RadioButton rbtnCompleteInstalation;
        private Label lblAuswahl;
        private RadioButton rbtnAdditionalInstalation;
        private Label lblAdditionalInstalation;
        private Label lblUpdateInstalation;
        private Label lblCompleteInstalation;
        private System.ComponentModel.IContainer components = null;

		public frmSetupMode()
		{
			InitializeComponent();
		}

		private void btnCancel_Click(object sender, EventArgs e)		// ***REM Abbruch-Button
		{
			// Zero tells the caller that no variant was chosen.
			DAT.A.SetupMode = 0;
			this.Close();
		}
		private void btnApply_Click(object sender, EventArgs e)			// ***REM Übernahme-Button
		{
			// The radio buttons map to values as follows: complete gives 1, additional gives 2,
			// update gives 3. If none were checked, SetupMode would keep its previous value.
			if (rbtnCompleteInstalation.Checked)
				DAT.A.SetupMode = 1;
            else if (rbtnAdditionalInstalation.Checked)
                DAT.A.SetupMode = 2;
            else if (rbtnUpdateInstalation.Checked)
                DAT.A.SetupMode = 3;
			this.Close();
		}

		private void frmSetupMode_Load(object sender, EventArgs e)			// ***REM Steuerung wird geladen
		{
			SetzeTexte();
			SetzeControls();
		}

		private void SetzeControls()
		{
            // This overrides the designer default, which checks the complete option, so the
            // additional variant is preselected.
            rbtnAdditionalInstalation.Checked = true;
		}
		
		public void SetzeTexte()
		{
            // Each caption is fetched by its numeric text ID and replaces the hard-coded designer
            // text on every load.
            this.Text = TexteNccad.GetText(10520);		// ***REM Installations-Variante wählen ...
			gbxInstallVariante.Text = TexteNccad.GetText(10521);		// ***REM INSTALLATIONS-VARIANTE
			lblAuswahl.Text = TexteNccad.GetText(10522);				// ***REM Wählen Sie die Installationsvariante.~Zur Auswahl stehen:
			rbtnCompleteInstalation.Text = TexteNccad.GetText(10523);	// ***REM Voll-Instalation
            lblCompleteInstalation.Text = TexteNccad.GetText(10524);
            rbtnAdditionalInstalation.Text = TexteNccad.GetText(10525);
            lblAdditionalInstalation.Text = TexteNccad.GetText(10526);
			rbtnUpdateInstalation.Text = TexteNccad.GetText(10527);
            lblUpdateInstalation.Text = TexteNccad.GetText(10528);

			btnApply.Text = TexteNccad.GetText(10532);
			btnCancel.Text = TexteNccad.GetText(10533);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupMode));
            this.gbxInstallVariante = new System.Windows.Forms.GroupBox();
            this.lblAdditionalInstalation = new System.Windows.Forms.Label();
            this.lblUpdateInstalation = new System.Windows.Forms.Label();
            this.lblCompleteInstalation = new System.Windows.Forms.Label();
            this.rbtnAdditionalInstalation = new System.Windows.Forms.RadioButton();
            this.rbtnUpdateInstalation = new System.Windows.Forms.RadioButton();
            this.rbtnCompleteInstalation = new System.Windows.Forms.RadioButton();
            this.lblAuswahl = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxInstallVariante.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxInstallVariante
            // 
            this.gbxInstallVariante.Controls.Add(this.lblAdditionalInstalation);
            this.gbxInstallVariante.Controls.Add(this.lblUpdateInstalation);
            this.gbxInstallVariante.Controls.Add(this.lblCompleteInstalation);
            this.gbxInstallVariante.Controls.Add(this.rbtnAdditionalInstalation);
            this.gbxInstallVariante.Controls.Add(this.rbtnUpdateInstalation);
            this.gbxInstallVariante.Controls.Add(this.rbtnCompleteInstalation);
            this.gbxInstallVariante.Controls.Add(this.lblAuswahl);
            this.gbxInstallVariante.Location = new System.Drawing.Point(10, 10);
            this.gbxInstallVariante.Name = "gbxInstallVariante";
            this.gbxInstallVariante.Size = new System.Drawing.Size(493, 366);
            this.gbxInstallVariante.TabIndex = 0;
            this.gbxInstallVariante.TabStop = false;
            this.gbxInstallVariante.Text = "INSTALLATIONS-VARIANTE";
            // 
            // lblAdditionalInstalation
            // 
            this.lblAdditionalInstalation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAdditionalInstalation.Location = new System.Drawing.Point(136, 153);
            this.lblAdditionalInstalation.Name = "lblAdditionalInstalation";
            this.lblAdditionalInstalation.Size = new System.Drawing.Size(340, 83);
            this.lblAdditionalInstalation.TabIndex = 6;
            this.lblAdditionalInstalation.Text = "Bei der Ergänzungs-Installation werden nur programm-relevante Dateien aktualisier" +
                "t und fehlende Verzeichnisse/ Dateien ergänzt.\r\nVorhandene Dateien werden nicht" +
                " geändert.";
            this.lblAdditionalInstalation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpdateInstalation
            // 
            this.lblUpdateInstalation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUpdateInstalation.Location = new System.Drawing.Point(136, 260);
            this.lblUpdateInstalation.Name = "lblUpdateInstalation";
            this.lblUpdateInstalation.Size = new System.Drawing.Size(340, 83);
            this.lblUpdateInstalation.TabIndex = 5;
            this.lblUpdateInstalation.Text = "Bei der Update-Installation werden nur programm-relevante Dateien aktualisiert." +
                "\r\nEs werden keine vorhandenen Dateien geändert und keine fehlenden Verzeichnisse" +
                "/ Dateien ergänzt.";
            this.lblUpdateInstalation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompleteInstalation
            // 
            this.lblCompleteInstalation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCompleteInstalation.Location = new System.Drawing.Point(136, 50);
            this.lblCompleteInstalation.Name = "lblCompleteInstalation";
            this.lblCompleteInstalation.Size = new System.Drawing.Size(340, 83);
            this.lblCompleteInstalation.TabIndex = 4;
            this.lblCompleteInstalation.Text = resources.GetString("lblCompleteInstalation.Text");
            this.lblCompleteInstalation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbtnAdditionalInstalation
            // 
            this.rbtnAdditionalInstalation.Location = new System.Drawing.Point(30, 155);
            this.rbtnAdditionalInstalation.Name = "rbtnAdditionalInstalation";
            this.rbtnAdditionalInstalation.Size = new System.Drawing.Size(105, 83);
            this.rbtnAdditionalInstalation.TabIndex = 3;
            this.rbtnAdditionalInstalation.Text = "Ergänzungs-\r\nInstallation";
            this.rbtnAdditionalInstalation.UseVisualStyleBackColor = true;
            // 
            // rbtnUpdateInstalation
            // 
            this.rbtnUpdateInstalation.Location = new System.Drawing.Point(30, 260);
            this.rbtnUpdateInstalation.Name = "rbtnUpdateInstalation";
            this.rbtnUpdateInstalation.Size = new System.Drawing.Size(105, 83);
            this.rbtnUpdateInstalation.TabIndex = 2;
            this.rbtnUpdateInstalation.Text = "Update-\r\nInstallation";
            this.rbtnUpdateInstalation.UseVisualStyleBackColor = true;
            // 
            // rbtnCompleteInstalation
            // 
            this.rbtnCompleteInstalation.Checked = true;
            this.rbtnCompleteInstalation.Location = new System.Drawing.Point(30, 50);
            this.rbtnCompleteInstalation.Name = "rbtnCompleteInstalation";
            this.rbtnCompleteInstalation.Size = new System.Drawing.Size(105, 83);
            this.rbtnCompleteInstalation.TabIndex = 1;
            this.rbtnCompleteInstalation.TabStop = true;
            this.rbtnCompleteInstalation.Text = "Voll-Instalation";
            this.rbtnCompleteInstalation.UseVisualStyleBackColor = true;
            // 
            // lblAuswahl
            // 
            this.lblAuswahl.Location = new System.Drawing.Point(20, 20);
            this.lblAuswahl.Name = "lblAuswahl";
            this.lblAuswahl.Size = new System.Drawing.Size(234, 40);
            this.lblAuswahl.TabIndex = 0;
            this.lblAuswahl.Text = "Wählen Sie die Installationsvariante.\r\nZur Auswahl stehen:";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(10, 394);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(119, 35);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Übernehmen";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(384, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSetupMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 442);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gbxInstallVariante);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetupMode";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Installations-Variante wählen ...";
            this.Load += new System.EventHandler(this.frmSetupMode_Load);
            this.gbxInstallVariante.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
