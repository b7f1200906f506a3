/*
 * Edits the NC code generation settings (cycles on or off, editor tab width) held in the shared
 * static A. On load it copies A.MitZyklen and A.TabulatorBreite into the controls, falling back to
 * a width of 2 when the stored one is outside 1 to 20, and then sets the captions in the current
 * language. OK writes the control values back to A. Speichern also copies them into A's Init
 * fields and writes the ini XML file. Abbrechen only closes, but the Leave handler of the width
 * box has already stored any valid width on A.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using nccad;
using DEV_UTILS;
using KOSY_UTILS;
using DAT;
using Sprache_nccad;

namespace nccad
{
	/// <summary>
	/// Einstellungen für die NC-Code-Generierung festlegen
	/// ------------------------------------------------------------
	/// - Zyklen ein-/ausschalten
	/// - Editor-Optionen (Tabulator-Weite für den Editor!)
	/// </summary>
	public class frmNCCodeGen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnSpeichern;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gbxZyklen;
		private System.Windows.Forms.RadioButton rbtnOhneZyklen;
		private System.Windows.Forms.RadioButton rbtnMitZyklen;
		private System.Windows.Forms.GroupBox gbxEditorOptionen;
		private System.Windows.Forms.TextBox tbxTabulator;
		private System.Windows.Forms.Label lblTabulator;
		private System.ComponentModel.IContainer components = null;

		private KOSY_UTILS.StringUtils mySU = new StringUtils();


		#region Konstruktoren/Konstruktor und Destruktoren und Dispose

		/// <summary>
		/// Konstruktor
		/// </summary>
		public frmNCCodeGen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		
		#region Methoden... (...)



		/// <summary>
		/// OK-Button
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//---------------------------
			// auswerten + zurück
			//---------------------------
			ParameterAuswerten();
			Close();
		}

		/// <summary>
		/// Eingegebene Parameter auswerten - 
		/// ERGEBNIS: initiale Projekt-Variablen werden beschrieben.
		/// </summary>
		private void ParameterAuswerten()
		{
			//----------------------
			// Zyklen
			//----------------------
			A.MitZyklen = rbtnMitZyklen.Checked;
			//----------------------
			// Tabulator-Breite
			//----------------------
			int Wert = mySU.StringToInt32(tbxTabulator.Text);
			// A value outside 1 to 20 is dropped without a message, so for "25" A.TabulatorBreite
			// keeps its previous width.
			if ((1 <= Wert) && (Wert <= 20))
				A.TabulatorBreite = Wert;
		}

		/// <summary>
		/// Speichern-Button
		/// </summary>
		private void btnSpeichern_Click(object sender, System.EventArgs e)
		{
			// Receives the save call's status by reference.
			int Err = 0;

			//---------------------------
			// auswerten + speichern
			//---------------------------
			ParameterAuswerten();
			// The Init copies must follow ParameterAuswerten, otherwise the ini file would get the
			// values from before this dialog.
			A.InitMitZyklen			= A.MitZyklen;
			A.InitTabulatorBreite	= A.TabulatorBreite;
			// SaveSections.All writes every section, not just the two values set here.
			MISC.FileImportExport.SavePrivateIniXMLFile(A.IniPathFileName, A.SaveSections.All, ref Err);

			Close();
		}

		/// <summary>
		/// Abbrechen-Button
		/// </summary>
		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			// ParameterAuswerten is skipped, so the radio choice is not applied. A width already
			// stored by tbxTabulator_Leave is kept, though.
			Close();
		}



		/// <summary>
		/// Form wird geladen
		/// </summary>
		private void frmNCCodeGen_Load(object sender, System.EventArgs e)
		{
			//-------------------------
			// Zyklen ein-/aus:
			//-------------------------
			if (A.MitZyklen) rbtnMitZyklen.Checked = true;
			else			 rbtnMitZyklen.Checked = false;

			//-------------------------
			// Tabulator-Breite
			//-------------------------
			if ((A.TabulatorBreite > 0) && (A.TabulatorBreite <= 20))
				tbxTabulator.Text = A.TabulatorBreite.ToString();
			else 
				tbxTabulator.Text = "2";

			// Runs after the values are loaded and replaces the designer captions, such as the
			// French label text, with texts for the chosen language.
			SetzeTexte();
		}



		/// <summary>
		/// Beschriftungs-Texte aus Sprach-Datei holen und setzen...
		/// ... je nach eingestellter Sprache...
		/// </summary>
		private void SetzeTexte()
		{
			// TexteNccad is looked up both by string keys and by numeric ids.
			Text						= TexteNccad.GetText("WH466");		    // NC-Code Generierung
			btnSpeichern.Text			= TexteNccad.GetText(4155);			// Speichern
			btnAbbrechen.Text			= TexteNccad.GetText(4318);			// Abbrechen
			btnOK.Text					= TexteNccad.GetText(3834);			// &OK
			gbxZyklen.Text				= TexteNccad.GetText(10374);		// ZYKLEN
			//Nur bei Standard V3
			if (A.AnwendungVers == 3)
			{
				// For an AnwendungVers other than 3 or 2, neither branch runs and rbtnMitZyklen
				// keeps its designer text "mit Zyklen".
				rbtnMitZyklen.Text			= TexteNccad.GetText("WH442");		// Mit G81-G89 G19 arbeiten - Hinweise beachten
			}
			//Nur bei Lightwork V6
			else if (A.AnwendungVers == 2)
			{
				rbtnMitZyklen.Text			= TexteNccad.GetText("WH465");		// Mit G81-G89 arbeiten - Hinweise beachten
			}
			rbtnOhneZyklen.Text			= TexteNccad.GetText("WH441");		// Ohne G81-G89 - Makro-Funktionen verwenden
			gbxEditorOptionen.Text		= TexteNccad.GetText(10375);		// EDITOR-OPTIONEN
			// The "(1...20)" hint is literal text and must match the bounds checked in
			// ParameterAuswerten, tbxTabulator_Leave and frmNCCodeGen_Load.
			lblTabulator.Text			= TexteNccad.GetText(10376)+" (1...20) :";	// Tabulator-Weite
			
																	
		}

		/// <summary>
		/// Tabulator-Textbox
		/// </summary>
		private void tbxTabulator_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Prüfen, ob nur Zahleneingabe zulässig gehandelt werden soll + andere KeyDowns ignorieren
			KeyboardUtils.IgnoriereAusserZahl(e, false);
		}

		/// <summary>
		/// Tabulator-Textbox
		/// </summary>
		private void tbxTabulator_Leave(object sender, System.EventArgs e)
		{
			//-----------------------
			// Objekt ermitteln
			//-----------------------
			TextBox tbx = sender as TextBox;

			//-----------------------
			// Wert holen und prüfen
			//-----------------------
			int Wert = mySU.StringToInt32(tbx.Text);
			// These are the same bounds as in ParameterAuswerten and frmNCCodeGen_Load, so all
			// three must be changed together.
			int WertMin = 1;
			int WertMax = 20;
			if ((WertMin <= Wert) && (Wert <= WertMax))
			{
				// A valid width goes to A as soon as the box loses focus, before OK or Speichern
				// is pressed.
				DAT.A.TabulatorBreite = Wert;
			}
			else
			{
				// This text is fixed German and does not come from TexteNccad, so it stays the
				// same in every language.
				MessageBox.Show("Der eingegebene Zahlenwert ist unzulässig!\r\n(Wertebereich: "
					+ WertMin.ToString()+" - "+ WertMax.ToString()+")",
					"Unzulässiger Wert",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				// Selecting the text and refocusing lets the user retype at once, and
				// A.TabulatorBreite keeps its previous value.
				tbx.SelectAll();
				tbx.Focus();
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnSpeichern = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gbxZyklen = new System.Windows.Forms.GroupBox();
			this.rbtnOhneZyklen = new System.Windows.Forms.RadioButton();
			this.rbtnMitZyklen = new System.Windows.Forms.RadioButton();
			this.gbxEditorOptionen = new System.Windows.Forms.GroupBox();
			this.tbxTabulator = new System.Windows.Forms.TextBox();
			this.lblTabulator = new System.Windows.Forms.Label();
			this.gbxZyklen.SuspendLayout();
			this.gbxEditorOptionen.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Location = new System.Drawing.Point(251, 170);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
			this.btnAbbrechen.TabIndex = 8;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnSpeichern
			// 
			this.btnSpeichern.Location = new System.Drawing.Point(133, 170);
			this.btnSpeichern.Name = "btnSpeichern";
			this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
			this.btnSpeichern.TabIndex = 7;
			this.btnSpeichern.Text = "Speichern";
			this.btnSpeichern.UseVisualStyleBackColor = true;
			this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(5, 170);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gbxZyklen
			// 
			this.gbxZyklen.Controls.Add(this.rbtnOhneZyklen);
			this.gbxZyklen.Controls.Add(this.rbtnMitZyklen);
			this.gbxZyklen.Location = new System.Drawing.Point(5, 2);
			this.gbxZyklen.Name = "gbxZyklen";
			this.gbxZyklen.Size = new System.Drawing.Size(321, 100);
			this.gbxZyklen.TabIndex = 5;
			this.gbxZyklen.TabStop = false;
			this.gbxZyklen.Text = "ZYKLEN";
			// 
			// rbtnOhneZyklen
			// 
			this.rbtnOhneZyklen.Checked = true;
			this.rbtnOhneZyklen.Location = new System.Drawing.Point(7, 14);
			this.rbtnOhneZyklen.Name = "rbtnOhneZyklen";
			this.rbtnOhneZyklen.Size = new System.Drawing.Size(123, 75);
			this.rbtnOhneZyklen.TabIndex = 2;
			this.rbtnOhneZyklen.TabStop = true;
			this.rbtnOhneZyklen.Text = "ohne";
			this.rbtnOhneZyklen.UseVisualStyleBackColor = true;
			// 
			// rbtnMitZyklen
			// 
			this.rbtnMitZyklen.Location = new System.Drawing.Point(190, 14);
			this.rbtnMitZyklen.Name = "rbtnMitZyklen";
			this.rbtnMitZyklen.Size = new System.Drawing.Size(123, 75);
			this.rbtnMitZyklen.TabIndex = 1;
			this.rbtnMitZyklen.Text = "mit Zyklen";
			this.rbtnMitZyklen.UseVisualStyleBackColor = true;
			// 
			// gbxEditorOptionen
			// 
			this.gbxEditorOptionen.Controls.Add(this.tbxTabulator);
			this.gbxEditorOptionen.Controls.Add(this.lblTabulator);
			this.gbxEditorOptionen.Location = new System.Drawing.Point(5, 102);
			this.gbxEditorOptionen.Name = "gbxEditorOptionen";
			this.gbxEditorOptionen.Size = new System.Drawing.Size(321, 58);
			this.gbxEditorOptionen.TabIndex = 9;
			this.gbxEditorOptionen.TabStop = false;
			this.gbxEditorOptionen.Text = "EDITOR-OPTIONEN";
			// 
			// tbxTabulator
			// 
			this.tbxTabulator.Location = new System.Drawing.Point(191, 22);
			this.tbxTabulator.Name = "tbxTabulator";
			this.tbxTabulator.Size = new System.Drawing.Size(39, 20);
			this.tbxTabulator.TabIndex = 1;
			this.tbxTabulator.Leave += new System.EventHandler(this.tbxTabulator_Leave);
			this.tbxTabulator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxTabulator_KeyDown);
			// 
			// lblTabulator
			// 
			this.lblTabulator.Location = new System.Drawing.Point(12, 20);
			this.lblTabulator.Name = "lblTabulator";
			this.lblTabulator.Size = new System.Drawing.Size(170, 25);
			this.lblTabulator.TabIndex = 0;
			this.lblTabulator.Text = "Largeur de tabulation (1 ... 20):";
			this.lblTabulator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmNCCodeGen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 201);
			this.ControlBox = false;
			this.Controls.Add(this.gbxEditorOptionen);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnSpeichern);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbxZyklen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNCCodeGen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NC-Code Generierung";
			this.Load += new System.EventHandler(this.frmNCCodeGen_Load);
			this.gbxZyklen.ResumeLayout(false);
			this.gbxEditorOptionen.ResumeLayout(false);
			this.gbxEditorOptionen.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
