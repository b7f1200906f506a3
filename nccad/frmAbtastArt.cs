/*
 * Lets the user choose a scanning mode and, on OK, opens the rectangle parameter window in simple
 * or optimized mode before closing itself. The Load handler decides what can be chosen:
 * A.DevFlagAbtastenRechteck enables the optimized option, the simple option appears only when
 * A.EwigUpdate is set, and every other mode is disabled. Cancel instead toggles bit 0 of
 * A.CustSet.DevFlag and enables frmMaster.myHandSteuerung again before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using STRUDAT;
using DAT;


namespace nccad
{
	/// <summary>
	/// Zusammenfassung für frmAbtastArt.
	/// </summary>
	public class frmAbtastArt : Form
	{

		private frmMaster myMaster;
		private int Mode = 0;

		private Button btnOk;
		private Button btnAbbrechen;
		private GroupBox gbxAbtastArt;
		private RadioButton rbtnRotation;
		private RadioButton rbtnRandHoehenlinie;
		private RadioButton rbtnRandKontur;
		private RadioButton rbtnPunktEinzel;
		private RadioButton rbtnSchnittY;
		private RadioButton rbtnSchnittX;
		private RadioButton rbtnRechteckOptimiert;
		private RadioButton rbtnRechteckEinfach;
		private RadioButton rbtnKreisfigur;

		/// <summary>
		/// Designer container that stays null unless the designer adds components, which is why
		/// Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Der Designer-Konstruktor wird von Windows Form verwendet werden.
		/// </summary>
		public frmAbtastArt()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Replaces the designer's German captions with texts looked up by numeric id. Both
		/// rectangle options share text 3606 and differ only by the appended " (opt.)" or "
		/// (simpl.)" suffix.
		/// </summary>
		private void SetzeTexte()
		{
			// frmAbtastArt:
			this.Text = Sprache_nccad.TexteNccad.GetText(10624);

			gbxAbtastArt.Text = Sprache_nccad.TexteNccad.GetText(3605);

			rbtnRechteckOptimiert.Text = Sprache_nccad.TexteNccad.GetText(3606) + " (opt.)";
			rbtnSchnittX.Text = Sprache_nccad.TexteNccad.GetText(3607);
			rbtnSchnittY.Text = Sprache_nccad.TexteNccad.GetText(3608);
			rbtnPunktEinzel.Text = Sprache_nccad.TexteNccad.GetText(3609);
			rbtnRandKontur.Text = Sprache_nccad.TexteNccad.GetText(4382);
			rbtnRandHoehenlinie.Text = Sprache_nccad.TexteNccad.GetText(4469);
			rbtnRotation.Text = Sprache_nccad.TexteNccad.GetText(4920);
			rbtnKreisfigur.Text = Sprache_nccad.TexteNccad.GetText(5010);

			rbtnRechteckEinfach.Text = Sprache_nccad.TexteNccad.GetText(3606) + " (simpl.)";
		}


		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			// XOR flips bit 0 of DevFlag, so each cancel changes its state, and two cancels
			// restore it.
			A.CustSet.DevFlag ^= 1;
			// Manual control is enabled again only on cancel; the OK path leaves it as it is.
			frmMaster.myHandSteuerung.Enabled = true;
			this.Close();
		}


		/// <summary>
		/// OK does not close the form by itself; OpenParameterWindow closes it only when one of the
		/// rectangle modes is checked.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			OpenParameterWindow();
		}


		/// <summary>
		/// Only the two rectangle modes are handled. With any other choice nothing opens and this
		/// form stays open.
		/// </summary>
		private void OpenParameterWindow()
		{
			// Declared once and assigned in whichever branch matches; this form keeps no reference
			// to the new window after Show.
			frmAbtastParamRechteck myAbtastParamRechteck;

			// abzutastendes Rechteck:
			if (rbtnRechteckEinfach.Checked)
			{
				// The argument is false for the simple mode and true for the optimized mode.
				myAbtastParamRechteck = new frmAbtastParamRechteck(false);
				myAbtastParamRechteck.TopMost = true;
				myAbtastParamRechteck.Show();

				// The parameter window is shown without an owner, so it stays open after this form
				// closes.
				this.Close();
			}
			else if (rbtnRechteckOptimiert.Checked)
			{
				// Mirrors the simple branch step for step; only the constructor argument differs.
				myAbtastParamRechteck = new frmAbtastParamRechteck(true);
				myAbtastParamRechteck.TopMost = true;
				myAbtastParamRechteck.Show();

				this.Close();
			}
		}


		// initialisiert ABTAST_PARAMETER_GEO mit Default-Werten:
		private void InitAbtastRechteck(ref A.ABTAST_PARAMETER_GEO _AbtastParam)
		{
			// The struct is passed by ref, so the caller's own variable is reset to zeros and
			// marked as not verified.
			_AbtastParam.Startpunkt.X = 0.0;
			_AbtastParam.Startpunkt.Y = 0.0;
			_AbtastParam.Abtastlaenge.X = 0.0;
			_AbtastParam.Abtastlaenge.Y = 0.0;
			_AbtastParam.AufloesungX = 0.0;
			_AbtastParam.AufloesungY = 0.0;
			_AbtastParam.RueckzugRauf = 0.0;
			_AbtastParam.RueckzugRunter = 0.0;
			_AbtastParam.Sicherheitsabstand = 0.0;
			_AbtastParam.AbtastpunkteGesamt = 0;
			_AbtastParam.AbtastpunkteErfasst = 0;
			_AbtastParam.AbtastParameterVerifiziert = false;
		}

		/// <summary>
		/// Runs once before the form is first shown, so the enabled, checked and visible states
		/// below are in place before the user sees the choices.
		/// </summary>
		private void frmAbtastArt_Load(object sender, EventArgs e)
		{
			if (A.DevFlagAbtastenRechteck)
				rbtnRechteckOptimiert.Enabled = true;
			else
				rbtnRechteckOptimiert.Enabled = false;

			// Optimized is checked even when it is disabled, so OK can still open the optimized
			// window.
			rbtnRechteckOptimiert.Checked = true;

			// All other modes stay unavailable, because OpenParameterWindow has no branch for
			// them.
			rbtnKreisfigur.Enabled = rbtnRotation.Enabled = rbtnRandHoehenlinie.Enabled = rbtnRandKontur.Enabled = 
			rbtnPunktEinzel.Enabled = rbtnSchnittY.Enabled = rbtnSchnittX.Enabled = false;

			// The simple rectangle mode is shown and usable only when A.EwigUpdate is set.
			rbtnRechteckEinfach.Visible = rbtnRechteckEinfach.Enabled = A.EwigUpdate;
		}




		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so managed components are
			// released only then, while base.Dispose runs on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.gbxAbtastArt = new System.Windows.Forms.GroupBox();
			this.rbtnRotation = new System.Windows.Forms.RadioButton();
			this.rbtnRandHoehenlinie = new System.Windows.Forms.RadioButton();
			this.rbtnRandKontur = new System.Windows.Forms.RadioButton();
			this.rbtnPunktEinzel = new System.Windows.Forms.RadioButton();
			this.rbtnSchnittY = new System.Windows.Forms.RadioButton();
			this.rbtnSchnittX = new System.Windows.Forms.RadioButton();
			this.rbtnRechteckOptimiert = new System.Windows.Forms.RadioButton();
			this.rbtnRechteckEinfach = new System.Windows.Forms.RadioButton();
			this.rbtnKreisfigur = new System.Windows.Forms.RadioButton();
			this.gbxAbtastArt.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 331);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 30);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Location = new System.Drawing.Point(239, 331);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(80, 30);
			this.btnAbbrechen.TabIndex = 1;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// gbxAbtastArt
			// 
			this.gbxAbtastArt.Controls.Add(this.rbtnKreisfigur);
			this.gbxAbtastArt.Controls.Add(this.rbtnRotation);
			this.gbxAbtastArt.Controls.Add(this.rbtnRandHoehenlinie);
			this.gbxAbtastArt.Controls.Add(this.rbtnRandKontur);
			this.gbxAbtastArt.Controls.Add(this.rbtnPunktEinzel);
			this.gbxAbtastArt.Controls.Add(this.rbtnSchnittY);
			this.gbxAbtastArt.Controls.Add(this.rbtnSchnittX);
			this.gbxAbtastArt.Controls.Add(this.rbtnRechteckOptimiert);
			this.gbxAbtastArt.Controls.Add(this.rbtnRechteckEinfach);
			this.gbxAbtastArt.Location = new System.Drawing.Point(12, 12);
			this.gbxAbtastArt.Name = "gbxAbtastArt";
			this.gbxAbtastArt.Size = new System.Drawing.Size(318, 309);
			this.gbxAbtastArt.TabIndex = 11;
			this.gbxAbtastArt.TabStop = false;
			this.gbxAbtastArt.Text = "Art der Abtastung wählen";
			// 
			// rbtnRotation
			// 
			this.rbtnRotation.Location = new System.Drawing.Point(19, 216);
			this.rbtnRotation.Name = "rbtnRotation";
			this.rbtnRotation.Size = new System.Drawing.Size(260, 24);
			this.rbtnRotation.TabIndex = 17;
			this.rbtnRotation.TabStop = true;
			this.rbtnRotation.Text = "Rotations-Abtasten";
			this.rbtnRotation.UseVisualStyleBackColor = true;
			// 
			// rbtnRandHoehenlinie
			// 
			this.rbtnRandHoehenlinie.Location = new System.Drawing.Point(19, 184);
			this.rbtnRandHoehenlinie.Name = "rbtnRandHoehenlinie";
			this.rbtnRandHoehenlinie.Size = new System.Drawing.Size(260, 24);
			this.rbtnRandHoehenlinie.TabIndex = 16;
			this.rbtnRandHoehenlinie.TabStop = true;
			this.rbtnRandHoehenlinie.Text = "Rand-Höhenlinie abtasten";
			this.rbtnRandHoehenlinie.UseVisualStyleBackColor = true;
			// 
			// rbtnRandKontur
			// 
			this.rbtnRandKontur.Location = new System.Drawing.Point(19, 152);
			this.rbtnRandKontur.Name = "rbtnRandKontur";
			this.rbtnRandKontur.Size = new System.Drawing.Size(260, 24);
			this.rbtnRandKontur.TabIndex = 15;
			this.rbtnRandKontur.TabStop = true;
			this.rbtnRandKontur.Text = "Rand-Kontur abtasten";
			this.rbtnRandKontur.UseVisualStyleBackColor = true;
			// 
			// rbtnPunktEinzel
			// 
			this.rbtnPunktEinzel.Location = new System.Drawing.Point(19, 120);
			this.rbtnPunktEinzel.Name = "rbtnPunktEinzel";
			this.rbtnPunktEinzel.Size = new System.Drawing.Size(260, 24);
			this.rbtnPunktEinzel.TabIndex = 14;
			this.rbtnPunktEinzel.TabStop = true;
			this.rbtnPunktEinzel.Text = "Einzelnen Punkt abtasten";
			this.rbtnPunktEinzel.UseVisualStyleBackColor = true;
			// 
			// rbtnSchnittY
			// 
			this.rbtnSchnittY.Location = new System.Drawing.Point(19, 88);
			this.rbtnSchnittY.Name = "rbtnSchnittY";
			this.rbtnSchnittY.Size = new System.Drawing.Size(260, 24);
			this.rbtnSchnittY.TabIndex = 13;
			this.rbtnSchnittY.TabStop = true;
			this.rbtnSchnittY.Text = "Einzelnen Schitt parallel zur Y-Achse abtasten";
			this.rbtnSchnittY.UseVisualStyleBackColor = true;
			// 
			// rbtnSchnittX
			// 
			this.rbtnSchnittX.Location = new System.Drawing.Point(19, 56);
			this.rbtnSchnittX.Name = "rbtnSchnittX";
			this.rbtnSchnittX.Size = new System.Drawing.Size(260, 24);
			this.rbtnSchnittX.TabIndex = 12;
			this.rbtnSchnittX.TabStop = true;
			this.rbtnSchnittX.Text = "Einzelnen Schnitt parallel zur X-Achse abtasten";
			this.rbtnSchnittX.UseVisualStyleBackColor = true;
			// 
			// rbtnRechteckOptimiert
			// 
			this.rbtnRechteckOptimiert.Location = new System.Drawing.Point(19, 24);
			this.rbtnRechteckOptimiert.Name = "rbtnRechteckOptimiert";
			this.rbtnRechteckOptimiert.Size = new System.Drawing.Size(260, 24);
			this.rbtnRechteckOptimiert.TabIndex = 11;
			this.rbtnRechteckOptimiert.TabStop = true;
			this.rbtnRechteckOptimiert.Text = "Rechteckige Fläche abtasten (optimiert)";
			this.rbtnRechteckOptimiert.UseVisualStyleBackColor = true;
			// 
			// rbtnRechteckEinfach
			// 
			this.rbtnRechteckEinfach.Location = new System.Drawing.Point(43, 279);
			this.rbtnRechteckEinfach.Name = "rbtnRechteckEinfach";
			this.rbtnRechteckEinfach.Size = new System.Drawing.Size(260, 24);
			this.rbtnRechteckEinfach.TabIndex = 10;
			this.rbtnRechteckEinfach.TabStop = true;
			this.rbtnRechteckEinfach.Text = "Rechteckige Fläche abtasten (einfach)";
			this.rbtnRechteckEinfach.UseVisualStyleBackColor = true;
			// 
			// rbtnKreisfigur
			// 
			this.rbtnKreisfigur.Location = new System.Drawing.Point(19, 248);
			this.rbtnKreisfigur.Name = "rbtnKreisfigur";
			this.rbtnKreisfigur.Size = new System.Drawing.Size(260, 24);
			this.rbtnKreisfigur.TabIndex = 18;
			this.rbtnKreisfigur.TabStop = true;
			this.rbtnKreisfigur.Text = "Kreisfigur optimiert abtasten";
			this.rbtnKreisfigur.UseVisualStyleBackColor = true;
			// 
			// frmAbtastArt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 374);
			this.ControlBox = false;
			this.Controls.Add(this.gbxAbtastArt);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmAbtastArt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Art der Abtastung";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmAbtastArt_Load);
			this.gbxAbtastArt.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

	}
}
