/*
 * Shows a fixed-size dialog with four checkboxes for kinds of coordinates inside a group box, and
 * three buttons along the bottom. InitializeComponent builds the layout with German default
 * captions. When the form loads, SetzeTexte replaces every caption except the form title with text
 * looked up by numeric ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace nccad
{
	/// <summary>
	/// Zusammenfassung für frmKoordinaten_Anzeige.
	/// </summary>
	public class frmKoordinaten_Anzeige : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbxKoordinaten;
		private System.Windows.Forms.CheckBox chkPolareKoordinaten;
		private System.Windows.Forms.CheckBox chkKartesischeKoordinaten;
		private System.Windows.Forms.CheckBox chkRelativeKoordinaten;
		private System.Windows.Forms.CheckBox chkAbsoluteKoordinaten;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnSpeichern;
		private System.Windows.Forms.Button btnAbbrechen;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds all controls here. Captions are localized later, in the Load handler, not in the
		/// constructor.
		/// </summary>
		public frmKoordinaten_Anzeige()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}


        private void frmKoordinaten_Anzeige_Load(object sender, System.EventArgs e)
        {
         // Runs on Load, after the constructor's InitializeComponent, so the looked-up texts
         // overwrite the designer captions before the form is first shown.
         SetzeTexte();
        }


        private void SetzeTexte()
        {
            // Each caption comes from Sprache_nccad.TexteNccad.GetText with a fixed numeric text
            // ID.
            btnAbbrechen.Text = Sprache_nccad.TexteNccad.GetText(4318);
            btnSpeichern.Text = Sprache_nccad.TexteNccad.GetText(4155);

            gbxKoordinaten.Text = Sprache_nccad.TexteNccad.GetText(3074);
            chkPolareKoordinaten.Text = Sprache_nccad.TexteNccad.GetText(3078);
            chkKartesischeKoordinaten.Text = Sprache_nccad.TexteNccad.GetText(3077);
            chkRelativeKoordinaten.Text = Sprache_nccad.TexteNccad.GetText(3076);
            chkAbsoluteKoordinaten.Text = Sprache_nccad.TexteNccad.GetText(3075);

            btnOK.Text = Sprache_nccad.TexteNccad.GetText(3834);
        }


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer component container. The base call
			// runs on both paths.
			if( disposing )
			{
				if(components != null)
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
			this.gbxKoordinaten = new System.Windows.Forms.GroupBox();
			this.chkPolareKoordinaten = new System.Windows.Forms.CheckBox();
			this.chkKartesischeKoordinaten = new System.Windows.Forms.CheckBox();
			this.chkRelativeKoordinaten = new System.Windows.Forms.CheckBox();
			this.chkAbsoluteKoordinaten = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSpeichern = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.gbxKoordinaten.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxKoordinaten
			// 
			this.gbxKoordinaten.Controls.Add(this.chkPolareKoordinaten);
			this.gbxKoordinaten.Controls.Add(this.chkKartesischeKoordinaten);
			this.gbxKoordinaten.Controls.Add(this.chkRelativeKoordinaten);
			this.gbxKoordinaten.Controls.Add(this.chkAbsoluteKoordinaten);
			this.gbxKoordinaten.Location = new System.Drawing.Point(12, 13);
			this.gbxKoordinaten.Name = "gbxKoordinaten";
			this.gbxKoordinaten.Size = new System.Drawing.Size(270, 120);
			this.gbxKoordinaten.TabIndex = 0;
			this.gbxKoordinaten.TabStop = false;
			this.gbxKoordinaten.Text = "Koordinaten-Arten";
			// 
			// chkPolareKoordinaten
			// 
			this.chkPolareKoordinaten.AutoSize = true;
			this.chkPolareKoordinaten.Location = new System.Drawing.Point(23, 92);
			this.chkPolareKoordinaten.Name = "chkPolareKoordinaten";
			this.chkPolareKoordinaten.Size = new System.Drawing.Size(116, 17);
			this.chkPolareKoordinaten.TabIndex = 3;
			this.chkPolareKoordinaten.Text = "Polare Koordinaten";
			this.chkPolareKoordinaten.UseVisualStyleBackColor = true;
			// 
			// chkKartesischeKoordinaten
			// 
			this.chkKartesischeKoordinaten.AutoSize = true;
			this.chkKartesischeKoordinaten.Location = new System.Drawing.Point(23, 69);
			this.chkKartesischeKoordinaten.Name = "chkKartesischeKoordinaten";
			this.chkKartesischeKoordinaten.Size = new System.Drawing.Size(141, 17);
			this.chkKartesischeKoordinaten.TabIndex = 2;
			this.chkKartesischeKoordinaten.Text = "Kartesische Koordinaten";
			this.chkKartesischeKoordinaten.UseVisualStyleBackColor = true;
			// 
			// chkRelativeKoordinaten
			// 
			this.chkRelativeKoordinaten.AutoSize = true;
			this.chkRelativeKoordinaten.Location = new System.Drawing.Point(23, 45);
			this.chkRelativeKoordinaten.Name = "chkRelativeKoordinaten";
			this.chkRelativeKoordinaten.Size = new System.Drawing.Size(125, 17);
			this.chkRelativeKoordinaten.TabIndex = 1;
			this.chkRelativeKoordinaten.Text = "Relative Koordinaten";
			this.chkRelativeKoordinaten.UseVisualStyleBackColor = true;
			// 
			// chkAbsoluteKoordinaten
			// 
			this.chkAbsoluteKoordinaten.AutoSize = true;
			this.chkAbsoluteKoordinaten.Location = new System.Drawing.Point(23, 19);
			this.chkAbsoluteKoordinaten.Name = "chkAbsoluteKoordinaten";
			this.chkAbsoluteKoordinaten.Size = new System.Drawing.Size(127, 17);
			this.chkAbsoluteKoordinaten.TabIndex = 0;
			this.chkAbsoluteKoordinaten.Text = "Absolute Koordinaten";
			this.chkAbsoluteKoordinaten.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnOK.Location = new System.Drawing.Point(13, 155);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnSpeichern
			// 
            this.btnSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSpeichern.Location = new System.Drawing.Point(111, 155);
			this.btnSpeichern.Name = "btnSpeichern";
			this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
			this.btnSpeichern.TabIndex = 2;
			this.btnSpeichern.Text = "Speichern";
			this.btnSpeichern.UseVisualStyleBackColor = true;
			// 
			// btnAbbrechen
			// 
            this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnAbbrechen.Location = new System.Drawing.Point(205, 155);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
			this.btnAbbrechen.TabIndex = 3;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			// 
			// frmKoordinaten_Anzeige
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 193);
			this.ControlBox = false;
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnSpeichern);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbxKoordinaten);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmKoordinaten_Anzeige";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Koordinaten-Anzeige";
			this.Load += new System.EventHandler(this.frmKoordinaten_Anzeige_Load);
			this.gbxKoordinaten.ResumeLayout(false);
			this.gbxKoordinaten.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
