/*
 * Shows a small always-on-top bar with Ok and Cancel buttons and passes the user's choice on to
 * the master form. Ok and Return call Aenderung_uebernehmen on the master. The Cancel button calls
 * CADCAMAbbrechen(false). Any close attempt is vetoed in FormClosing and passed on as
 * CADCAMAbbrechen(true). The form keeps no state of its own beyond the master reference, so all
 * effects of a decision happen in the master.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MISC;


#endregion

namespace nccad {
    public class frmAbschluss : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once in the constructor. Every button, key and close handler calls into it, so it
        /// must not be null when the form is shown.
        /// </summary>
        private frmMaster myMaster;

        public frmAbschluss(frmMaster meinMaster) {
            myMaster = meinMaster;
            InitializeComponent();
        }


        /// <summary>
        /// Return sets DialogResult to Yes and applies the edit through the master form, like the
        /// Ok button.
        /// </summary>
        private void frmUebernehmen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) { this.DialogResult = System.Windows.Forms.DialogResult.Yes; myMaster.Aenderung_uebernehmen(); }
            // Escape also goes through FormClosing, and that handler raises the alarm cancel.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape) Close();
        }




//# # # # # # # # # # # # # # # # # # # # # # #
        #region SetzeTexte 
//Setze Texte in der gewählten Sprache une Einheit   
//# # # # # # # # # # # # # # # # # # # # # # #

        private void SetzeTexte() {
            // Texts are looked up by number in the language table, replacing the fixed German
            // designer texts with the chosen language.
            this.Text = Sprache_nccad.TexteNccad.GetText(8686); // "CAD/CAM Übernehmen";

            this.btnAenderung_verwerfen.Text = Sprache_nccad.TexteNccad.GetText(4318); //"&Abbrechen ";
            this.btnAenderung_uebernehmen.Text = Sprache_nccad.TexteNccad.GetText(3834); // "&Ok ";
			
		}
		#endregion

		
        private void frmUebernehmen_Load(object sender, System.EventArgs e) {
            SetzeTexte();
        }



        /// <summary>
        /// The edit is applied through the master form, and the bar is not closed here. Closing
        /// stays with the master.
        /// </summary>
        private void btnAenderung_uebernehmen_Click(object sender, EventArgs e) {
            myMaster.Aenderung_uebernehmen();
        }

        /// <summary>
        /// The false argument marks a normal cancel requested by the user. The window close path
        /// passes true instead.
        /// </summary>
        private void btnAenderung_verwerfen_Click(object sender, EventArgs e) {
            myMaster.CADCAMAbbrechen(false);
        }

        /// <summary>
        /// Every close request is vetoed, whether it comes from the title bar, Alt+F4, Close() or a
        /// key. The master handles it as an alarm cancel, so this form cannot close itself.
        /// </summary>
        private void frmAbschluss_FormClosing(object sender, FormClosingEventArgs e) {
            // Abbrechen im CADCAM (Alarm)
            e.Cancel = true;
            myMaster.CADCAMAbbrechen(true);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only the explicit disposal path releases the container, which owns the image list
            // used by both buttons.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Hilfe
        /// <summary>
        /// Cancelling stops the default help click handling. The lathe and milling variants open
        /// different help topics.
        /// </summary>
        protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e) {
            e.Cancel = true;
            if (DAT.A.IsDrehBank) MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, System.Windows.Forms.HelpNavigator.Topic, "Abschluß.html");
            else MiscUtils.ZeigeHilfe(this, DAT.A.Pfade.pHILFE, System.Windows.Forms.HelpNavigator.Topic, "Abschluss.html");
        }
        #endregion
        /// <summary>
        /// Holds the button icons: index 0 is used by the cancel button and index 1 by the Ok
        /// button.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btnAenderung_verwerfen;
        private System.Windows.Forms.Button btnAenderung_uebernehmen;

        /// <summary>
        /// KeyPreview is switched on so that the form's KeyDown handler sees Return and Escape even
        /// while a button has focus. The buttons carry DialogResult values Yes and No, matching
        /// what the Return key sets.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbschluss));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnAenderung_verwerfen = new System.Windows.Forms.Button();
            this.btnAenderung_uebernehmen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "Abbruch 16x16.bmp");
            this.imageList.Images.SetKeyName(1, "OK.bmp");
            // 
            // btnAenderung_verwerfen
            // 
            this.btnAenderung_verwerfen.BackColor = System.Drawing.Color.Transparent;
            this.btnAenderung_verwerfen.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnAenderung_verwerfen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAenderung_verwerfen.ImageIndex = 0;
            this.btnAenderung_verwerfen.ImageList = this.imageList;
            this.btnAenderung_verwerfen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAenderung_verwerfen.Location = new System.Drawing.Point(107, 1);
            this.btnAenderung_verwerfen.Name = "btnAenderung_verwerfen";
            this.btnAenderung_verwerfen.Size = new System.Drawing.Size(100, 23);
            this.btnAenderung_verwerfen.TabIndex = 62;
            this.btnAenderung_verwerfen.Text = "Abbrechen";
            this.btnAenderung_verwerfen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAenderung_verwerfen.UseVisualStyleBackColor = false;
            this.btnAenderung_verwerfen.Click += new System.EventHandler(this.btnAenderung_verwerfen_Click);
            // 
            // btnAenderung_uebernehmen
            // 
            this.btnAenderung_uebernehmen.BackColor = System.Drawing.Color.Transparent;
            this.btnAenderung_uebernehmen.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAenderung_uebernehmen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAenderung_uebernehmen.ImageIndex = 1;
            this.btnAenderung_uebernehmen.ImageList = this.imageList;
            this.btnAenderung_uebernehmen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAenderung_uebernehmen.Location = new System.Drawing.Point(1, 1);
            this.btnAenderung_uebernehmen.Name = "btnAenderung_uebernehmen";
            this.btnAenderung_uebernehmen.Size = new System.Drawing.Size(100, 23);
            this.btnAenderung_uebernehmen.TabIndex = 61;
            this.btnAenderung_uebernehmen.Text = "Ok";
            this.btnAenderung_uebernehmen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAenderung_uebernehmen.UseVisualStyleBackColor = false;
            this.btnAenderung_uebernehmen.Click += new System.EventHandler(this.btnAenderung_uebernehmen_Click);
            // 
            // frmAbschluss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 25);
            this.Controls.Add(this.btnAenderung_verwerfen);
            this.Controls.Add(this.btnAenderung_uebernehmen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbschluss";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Abschluss";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAbschluss_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUebernehmen_KeyDown);
            this.ResumeLayout(false);

		}
		#endregion
		
	}
}
